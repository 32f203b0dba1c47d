/*
 * Contract for declaring durable or self-expiring queues and deleting queues by name.
 */
using JetBrains.Annotations;

namespace galveRio.RabbitMqClient
{
    public interface IQueueManager
    {
        void CreateQueueIfNotExists([NotNull] string queue);
        void CreateTemporaryQueueIfNotExists([NotNull] string queue, int expiredTimeout);
        void DeleteQueueIfExists([NotNull] string queue);
    }
}
