/*
 * Declares and deletes queues, opening a short-lived channel from the shared connection for each
 * call and disposing it afterwards.
 */
using System;
using System.Collections.Generic;

using JetBrains.Annotations;

using RabbitMQ.Client;

namespace galveRio.RabbitMqClient
{
    public class QueueManager : IQueueManager
    {
        private readonly IConnection connection;

        public QueueManager([NotNull] IConnection connection)
        {
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
        }

        public void CreateQueueIfNotExists(string queue)
        {
            if (queue == null)
            {
                throw new ArgumentNullException(nameof(queue));
            }

            using (var channel = connection.CreateModel())
            {
                // Durable, not exclusive and not auto-deleted; declaring an existing queue with
                // the same settings leaves it as it is, which gives the if-not-exists behaviour.
                channel.QueueDeclare(queue, true, false, false);
            }
        }

        public void CreateTemporaryQueueIfNotExists(string queue, int expiredTimeout)
        {
            if (queue == null)
            {
                throw new ArgumentNullException(nameof(queue));
            }

            using (var channel = connection.CreateModel())
            {
                // Non-durable, exclusive to this connection and auto-deleted once its last
                // consumer leaves; x-expires also makes the broker remove it after expiredTimeout
                // milliseconds unused.
                channel.QueueDeclare(queue, false, true, true, new Dictionary<string, object> {{"x-expires", expiredTimeout}});
            }
        }

        public void DeleteQueueIfExists(string queue)
        {
            if (queue == null)
            {
                throw new ArgumentNullException(nameof(queue));
            }

            using (var channel = connection.CreateModel())
            {
                // Both flags are false, so the queue is deleted even while it still has consumers
                // or messages.
                channel.QueueDelete(queue, false, false);
            }
        }
    }
}
