/*
 * Integration tests against a live RabbitMQ broker for MessageListener and RpcMessageListener
 * running on an RmqConnectionManager with async dispatch. Each test declares its own queues
 * through Broker helpers, usually with a dead-letter companion. A separate admin connection and
 * channel publish messages and count them. Broker.Until polls until the listener's effects show up
 * in a recording Processor, the TestMetrics histograms or queue counts. Reflection on the
 * manager's private OnConnectionRecreated delegate tells whether a listener is still subscribed to
 * reconnects, and Dispose deletes every declared queue.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using galveRio.Logging.Events;
using galveRio.RabbitMqClient;
using galveRio.Utils;
using RabbitMQ.Client;
using Xunit;

namespace RabbitMqClient.Tests
{
    /// <summary>
    /// The raw listeners (MessageListener, RpcMessageListener) on an RmqConnectionManager with async dispatch;
    /// publishing and checks go through a separate sync connection.
    /// </summary>
    public sealed class AsyncListenerTests : IDisposable
    {
        private readonly TestLog log = new TestLog();
        private readonly TestMetrics metrics = new TestMetrics();
        private readonly IConnection admin = Broker.Factory().CreateConnection();
        private readonly IModel channel;
        /// <summary>
        /// Holds every queue a test declared, dead-letter companions included, so that Dispose can
        /// remove them.
        /// </summary>
        private readonly List<string> queues = new List<string>();

        public AsyncListenerTests() => channel = admin.CreateModel();

        public void Dispose()
        {
            // Queues are deleted through the admin channel, so this must run before the admin
            // connection is disposed.
            foreach (var queue in queues) channel.QueueDelete(queue);
            admin.Dispose();
        }

        private sealed class Processor : IMessageProcessor
        {
            /// <summary>
            /// Deliveries arrive on consumer threads while the test thread reads, hence a
            /// concurrent queue.
            /// </summary>
            public readonly ConcurrentQueue<(string Message, string Route, int? Timeout, string ReplyTo, Guid CorrelationId, IDictionary<string, string> Headers)> Calls =
                new ConcurrentQueue<(string, string, int?, string, Guid, IDictionary<string, string>)>();

            public Task ProcessAsync(string message, string route, int? timeout, string replyTo, Guid correlationId, IDictionary<string, string> headers, EventLogger eventLogger)
            {
                Calls.Enqueue((message, route, timeout, replyTo, correlationId, headers));
                // The call is recorded before the throw, so a "fail" message still counts as
                // having reached the processor.
                if (message.Contains("fail")) throw new InvalidOperationException("refused");
                return Task.CompletedTask;
            }

            public void Dispose() { }
        }

        /// <summary>
        /// Auto-reconnect is off by default, so most tests drive reconnects themselves through
        /// RecreateConnection.
        /// </summary>
        private RmqConnectionManager Manager(bool autoReconnect = false) => new RmqConnectionManager(Broker.Factory(async: true), log, autoReconnect);

        private string Queue(string prefix = "rmq.tests.")
        {
            var queue = Broker.NewQueue(prefix);
            queues.Add(queue);
            // DeclareWithDeadLetters returns the dead-letter queue's name, which tests elsewhere
            // address as queue + ".dead".
            queues.Add(Broker.DeclareWithDeadLetters(channel, queue));
            return queue;
        }

        private MessageListener Listener(IRmqConnectionManager manager, string queue, Processor processor, int maxBytes = 1000) =>
            new MessageListener(log, manager, queue, processor, new TestEventLoggers(log), metrics, maxBytes);

        /// <summary>
        /// Reads the private delegate behind OnConnectionRecreated and is true only if some handler
        /// targets this listener. A null field yields false.
        /// </summary>
        private static bool Subscribed(RmqConnectionManager manager, MessageListener listener) =>
            ((Action)typeof(RmqConnectionManager).GetField(nameof(manager.OnConnectionRecreated), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager))
            ?.GetInvocationList().Any(handler => handler.Target == listener) == true;

        private void Send(string queue, string body = "{}", string route = "orders/create", string correlationId = null, IDictionary<string, object> headers = null) =>
            Broker.Publish(channel, queue, Broker.Props(channel, correlationId ?? Guid.NewGuid().ToString(), route, headers), body);

        [Fact]
        public void The_processor_gets_route_timeout_correlation_id_and_headers()
        {
            var queue = Queue();
            var processor = new Processor();
            using (var manager = Manager())
            using (var listener = Listener(manager, queue, processor))
            {
                listener.StartListening();
                var id = Guid.NewGuid();
                // The route has capitals and a trailing slash: the processor receives it exactly
                // as sent, but the metric label below reads orders/create. The header key X-H
                // arrives as x-h, and AppId arrives as a TrnAppId header.
                var props = Broker.Props(channel, id.ToString(), "Orders/Create/", new Dictionary<string, object> { { "X-H", "v" } });
                props.AppId = "app-1";
                // An Expiration of "5000" reaches the processor as a timeout of 5000.
                props.Expiration = "5000";
                props.ReplyTo = "back";
                Broker.Publish(channel, queue, props, "{\"value\":1}");

                // Waits for the size histogram before reading the calls, so processing has
                // finished.
                Assert.True(Broker.Until(() => metrics.Histograms.Any(h => h.Name == "rmq_receive_size")));
                var call = Assert.Single(processor.Calls);
                Assert.Equal(("{\"value\":1}", "Orders/Create/", (int?)5000, "back", id), (call.Message, call.Route, call.Timeout, call.ReplyTo, call.CorrelationId));
                Assert.Equal(("v", "app-1"), (call.Headers["x-h"], call.Headers["TrnAppId"]));
                // 11 is the byte length of the body {"value":1}.
                Assert.Contains(("rmq_receive_size", 11L, $"route=orders/create,success=1,queue={queue}"), metrics.Histograms);
            }
            // Both queues are empty after disposal, so the message was acknowledged and not
            // dead-lettered.
            Assert.Equal((0u, 0u), (Broker.Count(admin, queue), Broker.Count(admin, queue + ".dead")));
        }

        [Theory]
        [InlineData("size", false)]
        [InlineData("route", false)]
        [InlineData("correlation", false)]
        [InlineData("TrnCorrelationId", false)]
        [InlineData("trnappid", false)]
        [InlineData("fail", true)]
        public void An_invalid_message_is_rejected(string fault, bool reachesProcessor)
        {
            var queue = Queue();
            var processor = new Processor();
            using (var manager = Manager())
            using (var listener = Listener(manager, queue, processor, maxBytes: 10))
            {
                listener.StartListening();
                // The fault cases are: a 15-byte body over the 10-byte limit, an empty route, the
                // correlation id "42", a sender-supplied TrnCorrelationId or trnappid header, and
                // a processor that throws. Only the last one reaches the processor.
                Send(queue,
                     body: fault == "size" ? "{\"value\":12345}" : fault == "fail" ? "fail" : "{}",
                     route: fault == "route" ? "" : "r",
                     correlationId: fault == "correlation" ? "42" : null,
                     headers: fault.StartsWith("Trn", StringComparison.OrdinalIgnoreCase) ? new Dictionary<string, object> { { fault, "x" } } : null);

                // Every fault ends with exactly one message in the dead-letter queue.
                Assert.True(Broker.Until(() => Broker.Count(admin, queue + ".dead") == 1));
                Assert.Equal(reachesProcessor ? 1 : 0, processor.Calls.Count);
                Assert.True(Broker.Until(() => metrics.Histograms.Any(h => h.Name == "rmq_receive" && h.Labels.Contains("success=0"))));
            }
        }

        [Fact]
        public void Listeners_on_one_manager_consume_once_and_again_after_a_reconnect_until_disposed()
        {
            var (queueA, queueB) = (Queue(), Queue());
            var (processorA, processorB) = (new Processor(), new Processor());
            using (var manager = Manager())
            using (var listenerB = Listener(manager, queueB, processorB))
            {
                // Listener A is kept out of the using block so that it can be disposed halfway
                // through the test.
                var listenerA = Listener(manager, queueA, processorA);
                listenerA.StartListening();
                listenerB.StartListening();
                Assert.Equal((1u, 1u), (Broker.Consumers(admin, queueA), Broker.Consumers(admin, queueB)));
                for (var i = 0; i < 3; i++) Send(queueB);
                Assert.True(Broker.Until(() => processorB.Calls.Count == 3));

                // After the connection is recreated, both listeners must consume again, and each
                // queue ends with exactly one consumer.
                manager.RecreateConnection();
                Send(queueA);
                Send(queueB);
                Assert.True(Broker.Until(() => processorA.Calls.Count == 1 && processorB.Calls.Count == 4));
                Assert.True(Broker.Until(() => Broker.Consumers(admin, queueA) == 1 && Broker.Consumers(admin, queueB) == 1));

                listenerA.Dispose();
                // Disposing A must unsubscribe it, so the next reconnect restores only B and queue
                // A keeps no consumer.
                Assert.False(Subscribed(manager, listenerA));
                manager.RecreateConnection();
                Assert.True(Broker.Until(() => Broker.Consumers(admin, queueB) == 1));
                Assert.Equal(0u, Broker.Consumers(admin, queueA));
            }
            Assert.Equal(0u, Broker.Count(admin, queueB + ".dead"));
        }

        [Fact]
        public void With_auto_reconnect_the_restore_loop_brings_the_listener_back()
        {
            var queue = Queue();
            var processor = new Processor();
            using (var manager = Manager(autoReconnect: true))
            using (var listener = Listener(manager, queue, processor))
            {
                listener.StartListening();
                var first = manager.GetOrCreateConnection();
                manager.RecreateConnection();
                // The longer 4000 timeout gives the restore loop time to open a new connection,
                // different from the first one.
                Assert.True(Broker.Until(() => manager.IsOpen && manager.GetOrCreateConnection() != first, 4000));
                Send(queue);
                Assert.True(Broker.Until(() => processor.Calls.Count == 1));
            }
        }

        [Fact]
        public void The_rpc_listener_consumes_the_reply_queue_on_the_callers_channel_across_reconnects()
        {
            // The reply queue is declared directly, without Queue(), so it has no dead-letter
            // companion.
            var queue = Broker.NewQueue("transport.reply.");
            queues.Add(queue);
            channel.QueueDeclare(queue, false, false, false);
            var replies = new ConcurrentQueue<string>();
            using (var callers = Broker.Factory(async: true).CreateConnection())
            using (var manager = Manager())
            {
                manager.GetOrCreateConnection();
                var callerChannel = callers.CreateModel();
                // The listener consumes on a channel from the callers' connection, not from the
                // manager's connection.
                var listener = new RpcMessageListener(manager, callerChannel, log, queue, metrics, new DelegateMessageProcessor(replies.Enqueue), 1000);
                var sender = new MessageSender(log, admin, new QueueManager(admin));
                listener.StartListening();
                sender.SendResponse(new Resp { Doubled = 1 }, Guid.NewGuid(), queue);
                Assert.True(Broker.Until(() => replies.Count == 1));

                manager.RecreateConnection();
                sender.SendResponse(new Resp { Doubled = 2 }, Guid.NewGuid(), queue);
                Assert.True(Broker.Until(() => replies.Count == 2));
                Assert.Equal(new[] { new Resp { Doubled = 1 }.ToJson(), new Resp { Doubled = 2 }.ToJson() }, replies);
                // Two replies give four histograms with an empty route and the queue label
                // transport.reply.
                Assert.True(Broker.Until(() => metrics.Histograms.Count(h => h.Labels == "route=,success=1,queue=transport.reply") == 4));

                listener.Dispose();
                Assert.False(Subscribed(manager, listener));
                // Disposal removes the listener's consumer but leaves the caller's channel open.
                Assert.True(callerChannel.IsOpen);
                Assert.Equal(0u, Broker.Consumers(admin, queue));
            }
        }
    }
}
