// Stand-in for the front program's plug-in API (not the real thing): the front's log, writing to the console.
using System;

namespace Brarovo.Front.Api.InMemory
{
    public partial class ConsoleLog : ILog
    {
        public void Info(string message) => Write("INFO", message);

        public void Error(string message) => Write("ERROR", message);

        public void Error(string message, Exception exception) => Write("ERROR", message + Environment.NewLine + exception);

        private static void Write(string level, string message)
        {
            Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level} {message}");
        }
    }
}
