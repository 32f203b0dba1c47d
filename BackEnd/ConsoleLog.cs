/*
 * Console logger serving both plain ILog and structured IStructuredLog calls; every call ends in
 * Write, which prefixes local time and a level tag and appends the pushed properties. Structured
 * templates are filled positionally, not by placeholder name.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.RegularExpressions;
using galveRio.Logging;

namespace BackEnd
{
    /// <summary>
    /// Plain and structured log written to the console; pushed properties are appended to each entry.
    /// </summary>
    public class ConsoleLog : ILog, IStructuredLog
    {
        /// <summary>
        /// Matches tokens such as {OrderId}; a token with spaces or dots is not a placeholder.
        /// </summary>
        private static readonly Regex Placeholder = new Regex(@"\{\w+\}");
        private readonly ConcurrentDictionary<string, string> properties = new ConcurrentDictionary<string, string>();

        public void Debug(string message) => Write("DBG", message);
        public void Info(string message) => Write("INF", message);
        public void Warn(string message) => Write("WRN", message);
        public void Error(string message, Exception exc) => Write("ERR", $"{message} {exc}");

        public void DebugStructured(string messageTemplate, params object[] values) => Write("DBG", Render(messageTemplate, values));
        public void InfoStructured(string messageTemplate, params object[] values) => Write("INF", Render(messageTemplate, values));
        public void WarnStructured(string messageTemplate, params object[] values) => Write("WRN", Render(messageTemplate, values));
        public void ErrorStructured(string messageTemplate, params object[] values) => Write("ERR", Render(messageTemplate, values));
        public void ErrorStructured(string messageTemplate, Exception exc, params object[] values) => Write("ERR", $"{Render(messageTemplate, values)} {exc}");
        public void FatalStructured(string messageTemplate, params object[] values) => Write("FTL", Render(messageTemplate, values));
        public void FatalStructured(string messageTemplate, Exception exc, params object[] values) => Write("FTL", $"{Render(messageTemplate, values)} {exc}");

        public IDisposable TryPushProperty(string key, string value)
        {
            // A second push of the same key replaces its value; disposing either handle removes
            // the key.
            properties[key] = value;
            return new Pushed(() => properties.TryRemove(key, out _));
        }

        private static string Render(string template, object[] values)
        {
            var i = 0;
            // The counter advances across matches, so "Order {Id} by {User}" with values [42]
            // gives "Order 42 by {User}"; extra values are ignored and a null value renders as
            // empty.
            return Placeholder.Replace(template, m => i < values.Length ? Convert.ToString(values[i++]) : m.Value);
        }

        private void Write(string level, string message)
        {
            var props = string.Join(" ", properties.Select(p => $"{p.Key}={p.Value}"));
            // Properties appear as " [k=v k2=v2]" only when at least one is pushed.
            Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {level} {message}{(props.Length > 0 ? " [" + props + "]" : "")}");
        }

        private sealed class Pushed : IDisposable
        {
            private readonly Action onDispose;
            public Pushed(Action onDispose) => this.onDispose = onDispose;
            public void Dispose() => onDispose();
        }
    }
}
