// Stand-in for the front program's plug-in API (not the real thing): the log's formatted info level.
namespace Brarovo.Front.Api.InMemory
{
    public partial class ConsoleLog
    {
        public void InfoFormat(string format, params object[] args) => Info(args.Length == 0 ? format : string.Format(format, args));
    }
}
