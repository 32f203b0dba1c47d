/*
 * Contract for starting and stopping consumption of a queue and releasing it.
 */
using System;

namespace galveRio.RabbitMqClient
{
    public interface IMessageListener : IDisposable
    {
        void StartListening();
        void StopListening();
    }
}
