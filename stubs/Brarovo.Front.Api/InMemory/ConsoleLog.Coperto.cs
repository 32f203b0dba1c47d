// Stand-in for the front program's plug-in API (not the real thing): the log's warning level.
namespace Brarovo.Front.Api.InMemory
{
    public partial class ConsoleLog
    {
        public void Warn(string message) => Write("WARN", message);
    }
}
