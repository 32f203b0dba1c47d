/*
 * Adapts a plain callback into a message processor: Process hands only the message to the stored
 * delegate and ignores route, timeout, reply address and event logger, and Dispose releases
 * nothing.
 */
using System;

using galveRio.Logging.Events;

using JetBrains.Annotations;

namespace galveRio.RabbitMqClient
{
    public class DelegateMessageProcessor<TMessage> : IMessageProcessor<TMessage>
    {
        private readonly Action<TMessage> receive;

        public DelegateMessageProcessor([NotNull] Action<TMessage> receive)
        {
            this.receive = receive ?? throw new ArgumentNullException(nameof(receive));
        }

        public void Process(TMessage message, string route, int? timeout, string replyTo, EventLogger eventLogger)
        {
            receive(message);
        }

        public void Dispose()
        {
        }
    }
}
