/*
 * Contract for handling one received message, given its route, optional timeout, optional reply
 * address and an event logger.
 */
using System;

using galveRio.Logging.Events;

using JetBrains.Annotations;

namespace galveRio.RabbitMqClient
{
    public interface IMessageProcessor<in TMessage> : IDisposable
    {
        void Process([CanBeNull] TMessage message, [NotNull] string route, int? timeout, [CanBeNull] string replyTo, [NotNull] EventLogger eventLogger);
    }
}
