// Stand-in for the front program's plug-in API (not the real thing): the front's licence check, asked before a licensed plug-in is created. This stand-in holds no licences, so it refuses every module id.
namespace Brarovo.Front.Api
{
    public static partial class PluginLicenseCheck
    {
        public static bool IsLicensed(int moduleId, out string refusal)
        {
            refusal = $"Licence for module {moduleId} refused: this front stand-in holds no licences.";
            return false;
        }
    }
}
