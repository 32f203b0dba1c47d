using System;
using System.Collections.Generic;
using System.Text;
using galveRio.RabbitMqClient;
using galveRio.Utils;
using RabbitMQ.Client;
using RabbitMQ.Client.Exceptions;
using Xunit;

namespace RabbitMqClient.Tests
{
    public class Req { public int Value { get; set; } }
    public class Resp { public int Doubled { get; set; } }

    /// <summary>
    /// xUnit creates a new instance for each test, so every test opens its own connection and
    /// Dispose closes it.
    /// </summary>
    public sealed class QueueAndSenderTests : IDisposable
    {
        private readonly TestLog log = new TestLog();
        private readonly IConnection connection = Broker.Factory().CreateConnection();
        private readonly QueueManager queues;
        private readonly MessageSender sender;

        public QueueAndSenderTests()
        {
            queues = new QueueManager(connection);
            sender = new MessageSender(log, connection, queues);
        }

        public void Dispose() => connection.Dispose();

        [Fact]
        public void Queues_are_created_durable_or_temporary_and_deleted()
        {
            var durable = Broker.NewQueue();
            var temporary = Broker.NewQueue();
            queues.CreateQueueIfNotExists(durable);
            // Declaring the same durable queue a second time must not throw.
            queues.CreateQueueIfNotExists(durable);
            // The expiry is in milliseconds. The declaration below with the same arguments
            // succeeds, which pins the temporary queue to non-durable, exclusive, auto-delete with
            // x-expires 700.
            queues.CreateTemporaryQueueIfNotExists(temporary, 700);

            using (var channel = connection.CreateModel())
            {
                // Equivalent declarations pass; any other durability or expiry is refused with 406.
                channel.QueueDeclare(durable, true, false, false);
                channel.QueueDeclare(temporary, false, true, true, new Dictionary<string, object> { { "x-expires", 700 } });
            }
            // The temporary queue is exclusive to the connection that declared it, so a second
            // connection gets 405 (resource locked) even for a passive declare.
            using (var other = Broker.Factory().CreateConnection())
                Assert.Equal(405, Assert.Throws<OperationInterruptedException>(() => other.CreateModel().QueueDeclarePassive(temporary)).ShutdownReason.ReplyCode);
            // A refused declare closes its channel, so each assertion opens a fresh channel.
            Assert.Equal(406, Assert.Throws<OperationInterruptedException>(() => connection.CreateModel().QueueDeclare(durable, false, false, false)).ShutdownReason.ReplyCode);
            Assert.Equal(406, Assert.Throws<OperationInterruptedException>(() =>
                connection.CreateModel().QueueDeclare(temporary, false, true, true, new Dictionary<string, object> { { "x-expires", 701 } })).ShutdownReason.ReplyCode);

            queues.DeleteQueueIfExists(durable);
            queues.DeleteQueueIfExists(temporary);
            // A passive declare answering 404 shows that the queue is gone.
            Assert.Equal(404, Assert.Throws<OperationInterruptedException>(() => connection.CreateModel().QueueDeclarePassive(durable)).ShutdownReason.ReplyCode);
            Assert.Equal(404, Assert.Throws<OperationInterruptedException>(() => connection.CreateModel().QueueDeclarePassive(temporary)).ShutdownReason.ReplyCode);
        }

        [Fact]
        public void Run_publishes_the_json_body_and_the_properties()
        {
            var queue = Broker.NewQueue();
            queues.CreateQueueIfNotExists(queue);
            var id = Guid.NewGuid();
            try
            {
                // The 5000 becomes the message Expiration, "app-1" the AppId and the route the
                // Type.
                sender.Run(new Req { Value = 7 }, id, queue, "orders/create", 5000, "app-1", new Dictionary<string, string> { { "X-H", "v" } });

                using (var channel = connection.CreateModel())
                {
                    var got = channel.BasicGet(queue, true);
                    Assert.Equal(new Req { Value = 7 }.ToJson(), Encoding.UTF8.GetString(got.Body));
                    var p = got.BasicProperties;
                    // DeliveryMode 2 is persistent. Run is one-way, so ReplyTo stays null.
                    Assert.Equal((id.ToString(), (byte)2, "5000", "app-1", "orders/create", null),
                                 (p.CorrelationId, p.DeliveryMode, p.Expiration, p.AppId, p.Type, p.ReplyTo));
                    // String headers come back from the broker as byte arrays and have to be
                    // decoded.
                    Assert.Equal("v", Encoding.UTF8.GetString((byte[])p.Headers["X-H"]));
                }
            }
            finally
            {
                queues.DeleteQueueIfExists(queue);
            }
        }

        [Fact]
        public void Call_returns_the_reply_sent_with_SendResponse()
        {
            var queue = Broker.NewQueue();
            queues.CreateQueueIfNotExists(queue);
            var responder = new MessageListener<Req>(log, connection, queue,
                new Responder(sender), new TestEventLoggers(log));
            try
            {
                // The reply must arrive within the 2000 ms call timeout, so the responder is
                // consuming before Call publishes.
                responder.StartListening();
                var id = Guid.NewGuid();
                var reply = sender.Call<Req, Resp>(new Req { Value = 21 }, id, queue, "double", 2000);

                Assert.Equal(42, reply.Doubled);
            }
            finally
            {
                // The listener is disposed before the queue it consumes is deleted.
                responder.Dispose();
                queues.DeleteQueueIfExists(queue);
            }
        }

        [Fact]
        public void Call_without_a_responder_times_out()
        {
            var queue = Broker.NewQueue();
            queues.CreateQueueIfNotExists(queue);
            try
            {
                var started = DateTime.UtcNow;
                Assert.Throws<TimeoutException>(() => sender.Call<Req, Resp>(new Req(), Guid.NewGuid(), queue, "double", 500));
                // The lower bound of 450 allows for timer granularity under the 500 ms timeout.
                // The upper bound of 3000 leaves room for broker round trips.
                Assert.InRange((DateTime.UtcNow - started).TotalMilliseconds, 450, 3000);
            }
            finally
            {
                queues.DeleteQueueIfExists(queue);
            }
        }

        private sealed class Responder : IMessageProcessor<Req>
        {
            private readonly MessageSender sender;
            public Responder(MessageSender sender) { this.sender = sender; }

            /// <summary>
            /// The reply reuses the request's correlation id and replyTo, and that is what lets
            /// Call receive it as the answer.
            /// </summary>
            public void Process(Req message, string route, int? timeout, string replyTo, galveRio.Logging.Events.EventLogger eventLogger) =>
                sender.SendResponse(new Resp { Doubled = message.Value * 2 }, eventLogger.GetCorrelationId(), replyTo);

            public void Dispose() { }
        }
    }
}
