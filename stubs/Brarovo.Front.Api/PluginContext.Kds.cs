// Stand-in for the front program's plug-in API (not the real thing): a plug-in asks the front to shut it down. The reason is recorded for the front
// (and a test) to read; the front disposes a plug-in that asked for it once its constructor has returned.
namespace Brarovo.Front.Api
{
    public static partial class PluginContext
    {
        /// <summary>The reason given by the last Shutdown call; null until a plug-in asks.</summary>
        public static string ShutdownReason { get; set; }

        public static void Shutdown(string reason)
        {
            ShutdownReason = reason;
            Log?.Info("Plug-in asks to be shut down: " + reason);
        }
    }
}
