/// <summary>
/// Holds build metadata for this assembly: its configuration, version strings, name, root
/// namespace, source commit identifier and prerelease and public-release flags. Callers read them
/// as static members. The constants are copied into calling code when it compiles, while the commit
/// date is a static readonly UTC value read at run time.
/// </summary>
internal static class ThisAssembly
{
    internal const string AssemblyConfiguration = "Release";
    internal const string AssemblyFileVersion = "1.0.129.33191";
    internal const string AssemblyInformationalVersion = "1.0.129-beta+81a73ae902";
    internal const string AssemblyName = "Brarovo.Front.Api.KDSBalancerPlugin";
    internal const string AssemblyVersion = "1.0.0.0";
    internal const string GitCommitId = "81a73ae902ae95a47882129e72f0d1542d37dee3";
    internal static readonly System.DateTime GitCommitDate = new System.DateTime(638512745670000000L, System.DateTimeKind.Utc);
    internal const bool IsPrerelease = true;
    internal const bool IsPublicRelease = true;
    internal const string RootNamespace = "Brarovo.Front.Api.KDSBalancerPlugin";
}
