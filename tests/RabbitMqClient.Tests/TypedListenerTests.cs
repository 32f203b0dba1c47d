/*
 * Runs MessageListener<Req> against a live broker on a plain connection. Deliver declares a fresh
 * queue with a dead-letter queue, starts a listener with a recording processor, publishes one
 * message and waits until the message is either dead-lettered or the test log shows a success
 * event. It then returns the processor's calls with the dead and remaining counts. xUnit builds a
 * new instance per test, so each test opens and disposes its own connection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using galveRio.Logging.Events;
using galveRio.RabbitMqClient;
using RabbitMQ.Client;
using Xunit;

namespace RabbitMqClient.Tests
{
    /// <summary>MessageListener&lt;T&gt; on a sync connection; rejected messages land in a dead-letter queue.</summary>
    public sealed class TypedListenerTests : IDisposable
    {
        /// <summary>
        /// Receives the listener's log lines; Deliver polls them for a line starting with "EVENT
        /// success" to learn that a message was handled.
        /// </summary>
        private readonly TestLog log = new TestLog();
        private readonly IConnection connection = Broker.Factory().CreateConnection();

        public void Dispose() => connection.Dispose();

        private sealed class Processor : IMessageProcessor<Req>
        {
            /// <summary>
            /// One entry per Process call, holding everything the listener passed in; a concurrent
            /// queue because Process may run off the test thread.
            /// </summary>
            public readonly ConcurrentQueue<(Req Message, string Route, int? Timeout, string ReplyTo, Dictionary<string, string> Headers)> Calls =
                new ConcurrentQueue<(Req, string, int?, string, Dictionary<string, string>)>();

            public void Process(Req message, string route, int? timeout, string replyTo, EventLogger eventLogger)
            {
                // Headers are copied into a new dictionary at call time, so the record does not
                // depend on what the logger returns later.
                Calls.Enqueue((message, route, timeout, replyTo, new Dictionary<string, string>(eventLogger.GetHeaders())));
                // The call is recorded before the throw, so the "throws" case shows one processor
                // call and still ends dead-lettered.
                if (message.Value < 0) throw new InvalidOperationException("refused");
            }

            public void Dispose() { }
        }

        /// <summary>Publishes one message to a fresh queue with a listener on it; returns the processor calls and the dead and left counts.</summary>
        private (Processor Processor, uint Dead, uint Left) Deliver(Action<IBasicProperties> set, string body)
        {
            // A new queue per delivery keeps tests and repeated runs from seeing each other's
            // messages.
            var queue = Broker.NewQueue();
            var processor = new Processor();
            using (var channel = connection.CreateModel())
            {
                // Declared before the listener starts, so its consumer attaches to a queue whose
                // rejects route to the returned dead-letter queue.
                var dead = Broker.DeclareWithDeadLetters(channel, queue);
                var listener = new MessageListener<Req>(log, connection, queue, processor, new TestEventLoggers(log));
                listener.StartListening();
                // Defaults are a new Guid correlation id and the route "orders/create"; set runs
                // afterwards so a test can overwrite or break any field.
                var props = Broker.Props(channel, Guid.NewGuid().ToString(), "orders/create");
                set(props);
                Broker.Publish(channel, queue, props, body);
                // Succeeds on either outcome, the message dead-lettered or a success event logged,
                // and the assert fails if neither happens within Until's wait.
                Assert.True(Broker.Until(() => Broker.Count(connection, dead) > 0 || log.Lines.Any(l => l.StartsWith("EVENT success"))));
                // The listener is disposed before counting, so no consumer takes messages while
                // the counts are read.
                listener.Dispose();
                var result = (processor, Broker.Count(connection, dead), Broker.Count(connection, queue));
                // Both queues are removed after the counts are taken.
                channel.QueueDelete(queue);
                channel.QueueDelete(dead);
                return result;
            }
        }

        [Fact]
        public void A_valid_message_reaches_the_processor_and_is_acked()
        {
            var (processor, dead, left) = Deliver(p =>
            {
                p.AppId = "app-1";
                // Expiration "5000" is expected to reach the processor as the timeout 5000, and
                // AppId as the header "TrnAppId".
                p.Expiration = "5000";
                p.ReplyTo = "back";
                p.Headers = new Dictionary<string, object> { { "X-H", "v" } };
            }, "{\"value\":7}");

            var call = Assert.Single(processor.Calls);
            Assert.Equal((7, "orders/create", (int?)5000, "back"), (call.Message.Value, call.Route, call.Timeout, call.ReplyTo));
            Assert.Equal("v", call.Headers["X-H"]);
            Assert.Equal("app-1", call.Headers["TrnAppId"]);
            // Acked means the message is neither dead-lettered nor left in the queue.
            Assert.Equal((0u, 0u), (dead, left));
        }

        /// <summary>
        /// The faults are a non-Guid correlation id, a blank route, a publisher-set header named
        /// like the listener's own Trn headers, a JSON array body and a negative value that makes
        /// the processor throw; only the last reaches the processor.
        /// </summary>
        [Theory]
        [InlineData("correlation", false)]
        [InlineData("route", false)]
        [InlineData("TrnCorrelationId", false)]
        [InlineData("TrnAppId", false)]
        [InlineData("json", false)]
        [InlineData("throws", true)]
        public void An_invalid_message_is_rejected(string fault, bool reachesProcessor)
        {
            var (processor, dead, left) = Deliver(p =>
            {
                if (fault == "correlation") p.CorrelationId = "not-a-guid";
                if (fault == "route") p.Type = " ";
                if (fault.StartsWith("Trn")) p.Headers = new Dictionary<string, object> { { fault, Guid.NewGuid().ToString() } };
            }, fault == "json" ? "[1,2]" : fault == "throws" ? "{\"value\":-1}" : "{\"value\":1}");

            Assert.Equal(reachesProcessor ? 1 : 0, processor.Calls.Count);
            // Every fault ends the same way: one message in the dead-letter queue and none left in
            // the main queue.
            Assert.Equal((1u, 0u), (dead, left));
        }
    }
}
