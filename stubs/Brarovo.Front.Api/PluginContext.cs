// Stand-in for the front program's plug-in API (not the real thing): what the front sets before it creates a plug-in.
namespace Brarovo.Front.Api
{
    public static partial class PluginContext
    {
        public static ILog Log { get; set; }
        public static IOperationService Operations { get; set; }
        public static INotificationService Notifications { get; set; }
    }
}
