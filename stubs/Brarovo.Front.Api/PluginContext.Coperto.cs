// Stand-in for the front program's plug-in API (not the real thing): the front's integration service, set before a plug-in is created.
namespace Brarovo.Front.Api
{
    public static partial class PluginContext
    {
        public static IIntegrationService Integration { get; set; }
    }
}
