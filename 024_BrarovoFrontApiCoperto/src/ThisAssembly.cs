using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.3.37.35081")]
[ExcludeFromCodeCoverage]
internal static class ThisAssembly {
    /// <summary>
    /// The version assigned to this assembly.
    /// </summary>
    internal const string AssemblyVersion = "1.1.0.0";
    /// <summary>
    /// The version assigned to the assembly file.
    /// </summary>
    internal const string AssemblyFileVersion = "1.1.14.63921";
    /// <summary>
    /// The informational version assigned to this assembly, minus any git commit information.
    /// </summary>
    internal const string AssemblyInformationalVersion = "1.1.14+b1f998f7e2";
    /// <summary>
    /// The name given to this assembly.
    /// </summary>
    internal const string AssemblyName = "Brarovo.Front.Api.Coperto";
    /// <summary>
    /// The title given to this assembly.
    /// </summary>
    internal const string AssemblyTitle = "Brarovo.Front.Api.Coperto";
    /// <summary>
    /// The build configuration of this assembly.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";
    /// <summary>
    /// The full Git commit hash of HEAD at the time of this build.
    /// Is <c>null</c> if Git information is unavailable.
    /// </summary>
    internal const string GitCommitId = "b1f998f7e24a477bb3ba0d6a4b7907bf45ed2869";

    /// <summary>
    /// The commit date reported by git at the time of this build.
    /// Is <c>null</c> if Git information is unavailable.
    /// </summary>
    internal static readonly DateTime GitCommitDate = new DateTime(638892887530000000, DateTimeKind.Utc);
    /// <summary>
    /// Indicates whether the project is configured to treat semantic versions as public releases by default.
    /// </summary>
    internal const bool IsPublicRelease = true;
    /// <summary>
    /// Indicates whether this is a prerelease build,
    /// i.e. <see cref="AssemblyInformationalVersion"/> contains a SemVer prerelease version.
    /// </summary>
    internal const bool IsPrerelease = false;
    /// <summary>
    /// The namespace of this assembly.
    /// </summary>
    internal const string RootNamespace = "Brarovo.Front.Api.Coperto";
}
