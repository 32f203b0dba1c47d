using System;
using RabbitMQ.Client;

namespace galveRio.RabbitMqClient
{
    public interface IRmqConnectionManager : IDisposable
    {
        /// <summary> Вернёт запрошенное подключение, либо создаст его при отсутствии </summary>
        IConnection GetOrCreateConnection();

        /// <summary> Вернёт запрошенное подключение, либо создаст его при отсутствии.
        /// <para> Если было создано новое подключение (т.е. не по запросу ранее созданного),
        /// то будет возвращён флаг isNewCreated = true (иначе false) </para>
        /// </summary>
        (IConnection connection, bool isNewCreated) GetOrCreateConnectionDetailed();

        /// <summary>
        /// Raised after every successful connection replacement, including those made by the
        /// restore loop.
        /// </summary>
        event Action OnConnectionRecreated;
        bool IsOpen { get; }
        /// <summary>
        /// When auto-reconnect is on, this aborts the connection and leaves recovery to the
        /// background loop.
        /// </summary>
        void RecreateConnection();
    }
}
