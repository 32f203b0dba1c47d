using System;
using System.Diagnostics.CodeAnalysis;

[System.CodeDom.Compiler.GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.9.50.28654")]
[ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    /// <summary>
    /// The assembly configuration.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";

    /// <summary>
    /// The assembly file version.
    /// </summary>
    internal const string AssemblyFileVersion = "1.0.22.47404";

    /// <summary>
    /// The assembly informational version.
    /// </summary>
    internal const string AssemblyInformationalVersion = "1.0.22+b92c91bf8c";

    /// <summary>
    /// The assembly name.
    /// </summary>
    internal const string AssemblyName = "Brarovo.Front.Api.WebDeliveryRestrictionsPlugin";

    /// <summary>
    /// The assembly title.
    /// </summary>
    internal const string AssemblyTitle = "Brarovo.Front.Api.WebDeliveryRestrictionsPlugin";

    /// <summary>
    /// The assembly version.
    /// </summary>
    internal const string AssemblyVersion = "1.0.0.0";

    /// <summary>
    /// The full Git commit hash.
    /// </summary>
    internal const string GitCommitId = "b92c91bf8c22ae796d7f194d9de5e3a2437af6be";

    /// <summary>
    /// Indicates whether this is a prerelease build.
    /// </summary>
    internal const bool IsPrerelease = false;

    /// <summary>
    /// Indicates whether this is a public release build.
    /// </summary>
    internal const bool IsPublicRelease = true;

    /// <summary>
    /// The root namespace of this assembly.
    /// </summary>
    internal const string RootNamespace = "Brarovo.Front.Api.WebDeliveryRestrictionsPlugin";

    /// <summary>
    /// The UTC date of the Git commit.
    /// </summary>
    internal static readonly DateTime GitCommitDate = new DateTime(639282210860000000, DateTimeKind.Utc);

    /// <summary>
    /// The UTC date when git author created commit.
    /// </summary>
    internal static readonly DateTime GitCommitAuthorDate = new DateTime(639282210860000000, DateTimeKind.Utc);
}
