using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using galveRio.Logging;
using galveRio.Logging.Events;
using galveRio.Logging.Metrics;
using RabbitMQ.Client;

namespace RabbitMqClient.Tests
{
    /// <summary>
    /// The local broker (tests/rabbitmq.sh starts it); RABBITMQ_URI overrides the address.
    /// </summary>
    public static class Broker
    {
        /// <summary>
        /// RabbitMQ.Client 5.x keeps a pool thread blocked per channel with a sync consumer, and the library
        /// blocks pool threads on barriers and waits; with tests running side by side the pool must not starve.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void WidenThreadPool() => ThreadPool.SetMinThreads(64, 64);

        public static readonly Uri Uri = new Uri(Environment.GetEnvironmentVariable("RABBITMQ_URI") ?? "amqp://guest:guest@127.0.0.1:5672");

        /// <summary>Sync consumers (sender, queue manager, typed listener) or async ones (raw and RPC listeners).</summary>
        public static ConnectionFactory Factory(bool async = false) => new ConnectionFactory
        {
            Uri = Uri,
            AutomaticRecoveryEnabled = false,
            DispatchConsumersAsync = async,
            RequestedConnectionTimeout = 2000,
        };

        public static string NewQueue(string prefix = "rmq.tests.") => prefix + Guid.NewGuid();

        /// <summary>Declares a queue whose rejected messages go to the returned dead-letter queue.</summary>
        public static string DeclareWithDeadLetters(IModel channel, string queue)
        {
            var dead = queue + ".dead";
            channel.QueueDeclare(dead, false, false, false);
            channel.QueueDeclare(queue, false, false, false, new Dictionary<string, object>
            {
                { "x-dead-letter-exchange", "" },
                { "x-dead-letter-routing-key", dead },
            });
            return dead;
        }

        public static IBasicProperties Props(IModel channel, string correlationId, string route, IDictionary<string, object> headers = null)
        {
            var props = channel.CreateBasicProperties();
            props.CorrelationId = correlationId;
            props.Type = route;
            props.Headers = headers;
            return props;
        }

        public static void Publish(IModel channel, string queue, IBasicProperties props, string body) =>
            channel.BasicPublish("", queue, props, Encoding.UTF8.GetBytes(body));

        public static uint Count(IConnection connection, string queue)
        {
            using (var channel = connection.CreateModel()) return channel.QueueDeclarePassive(queue).MessageCount;
        }

        public static uint Consumers(IConnection connection, string queue)
        {
            using (var channel = connection.CreateModel()) return channel.QueueDeclarePassive(queue).ConsumerCount;
        }

        public static bool Until(Func<bool> condition, int ms = 3000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.UtcNow > end) return false;
                Thread.Sleep(20);
            }
            return true;
        }
    }

    public sealed class TestLog : ILog, IStructuredLog
    {
        public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();
        public void Debug(string message) => Lines.Enqueue("DEBUG " + message);
        public void Info(string message) => Lines.Enqueue("INFO " + message);
        public void Warn(string message) => Lines.Enqueue("WARN " + message);
        public void Error(string message, Exception exc) => Lines.Enqueue("ERROR " + message + " " + exc.GetType().Name);
        public void DebugStructured(string messageTemplate, params object[] values) { }
        public void InfoStructured(string messageTemplate, params object[] values) => Lines.Enqueue("EVENT " + string.Join(" ", values));
        public void WarnStructured(string messageTemplate, params object[] values) { }
        public void ErrorStructured(string messageTemplate, params object[] values) => Lines.Enqueue("EVENT " + string.Join(" ", values));
        public void ErrorStructured(string messageTemplate, Exception exc, params object[] values) => Lines.Enqueue("EVENT " + string.Join(" ", values));
        public void FatalStructured(string messageTemplate, params object[] values) { }
        public void FatalStructured(string messageTemplate, Exception exc, params object[] values) { }
        public IDisposable TryPushProperty(string key, string value) => null;
    }

    public sealed class TestEventLoggers : IEventLoggerFactory
    {
        private readonly TestLog log;
        public TestEventLoggers(TestLog log) { this.log = log; }

        public EventLogger Create(string area, string eventName, string requestHost, Guid correlationId, IDictionary<string, string> headers = null) =>
            new EventLogger(log, "tests", Guid.Empty, area, eventName, requestHost, correlationId, headers);

        public EventLogger Create(string requestHost, Guid correlationId, IDictionary<string, string> headers = null) =>
            new EventLogger(log, "tests", Guid.Empty, "rmq", requestHost, correlationId, headers);

        public EventLogger Create(string requestHost, Guid correlationId, Action<long> onDuration) =>
            new EventLogger(log, "tests", Guid.Empty, "rmq", requestHost, correlationId, onDuration: onDuration);
    }

    public sealed class TestMetrics : IMetrics
    {
        public readonly ConcurrentQueue<(string Name, long Value, string Labels)> Histograms = new ConcurrentQueue<(string, long, string)>();
        public void Count(string propertyName, params MetricLabel[] labels) { }
        public void Gauge(string propertyName, int value, params MetricLabel[] labels) { }
        public IDisposable MeasureDuration(string metricName) => null;
        public void Histogram(string metricName, long metricValue, params MetricLabel[] labels) =>
            Histograms.Enqueue((metricName, metricValue, string.Join(",", Array.ConvertAll(labels, l => l.Name + "=" + l.Value))));
        public void Histogram(string metricName, long metricValue, double[] buckets, params MetricLabel[] labels) { }
        public void Alert(string alertType) { }
    }
}
