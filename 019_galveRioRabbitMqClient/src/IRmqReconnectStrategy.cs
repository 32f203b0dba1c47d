using System;

namespace galveRio.RabbitMqClient
{
    /// <summary>
    /// Drives forced, periodic recreation of the broker connection.
    /// </summary>
    public interface IRmqReconnectStrategy
    {
        /// <summary>
        /// Starts the schedule; the first recreation follows a random wait.
        /// </summary>
        void Run();

        /// <summary>
        /// Вызывается до пересоздания соединения. Обработчики должны завершиться в течение 5 сек.
        /// </summary>
        event Action BeforeConnectionRecreate;

        /// <summary>
        /// Вызывается после пересоздания соединения. Обработчики должны завершиться в течение 5 сек.
        /// </summary>
        event Action ConnectionRecreated;
    }
}
