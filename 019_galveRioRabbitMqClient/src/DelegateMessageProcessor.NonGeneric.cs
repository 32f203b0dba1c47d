/*
 * Adapts a plain Action<string> to IMessageProcessor. Each delivered body goes to the delegate,
 * and the route, timeout, reply address, correlation id, headers and event logger are ignored.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using galveRio.Logging.Events;

namespace galveRio.RabbitMqClient
{
    public class DelegateMessageProcessor : IMessageProcessor
    {
        private readonly Action<string> receive;

        public DelegateMessageProcessor(Action<string> receive)
        {
            this.receive = receive ?? throw new ArgumentNullException(nameof(receive));
        }

        public async Task ProcessAsync(
            string message,
            string route,
            int? timeout,
            string replyTo,
            Guid correlationId,
            IDictionary<string, string> headers,
            EventLogger eventLogger)
        {
            receive(message);
            // The delegate runs synchronously inside this call, and any exception it throws comes
            // back through the returned Task.
            await Task.CompletedTask;
        }

        public void Dispose()
        {
        }
    }
}
