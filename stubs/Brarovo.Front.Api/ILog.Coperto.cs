// Stand-in for the front program's plug-in API (not the real thing): the log's warning level, which the coperto plug-in uses.
namespace Brarovo.Front.Api
{
    public partial interface ILog
    {
        void Warn(string message);
    }
}
