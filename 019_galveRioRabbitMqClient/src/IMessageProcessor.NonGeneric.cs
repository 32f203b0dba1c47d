/*
 * Contract for handling one decoded message body with its route, optional timeout, reply address,
 * correlation id, headers and event logger. Implementations are disposable.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using galveRio.Logging.Events;

namespace galveRio.RabbitMqClient
{
    public interface IMessageProcessor: IDisposable
    {
        Task ProcessAsync(
            string message,
            string route,
            int? timeout,
            string replyTo,
            Guid correlationId,
            IDictionary<string, string> headers,
            EventLogger eventLogger);
    }
}
