// Stand-in for the front program's plug-in API (not the real thing): the log's formatted info level, which the KDS balancer plug-in uses.
namespace Brarovo.Front.Api
{
    public partial interface ILog
    {
        void InfoFormat(string format, params object[] args);
    }
}
