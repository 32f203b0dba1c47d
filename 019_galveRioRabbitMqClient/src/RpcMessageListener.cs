/*
 * A listener that consumes on a channel supplied by the caller instead of creating its own. It has
 * no event logger factory and no prefetch limit. Its property checks are turned off, so deliveries
 * without a route or correlation id are still processed. Starting is a single attempt, and
 * stopping or disposing only cancels the consumer.
 */
using System;
using galveRio.Logging;
using galveRio.Logging.Metrics;
using galveRio.Utils;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace galveRio.RabbitMqClient
{
    /// <summary>
    /// Слушает на переданном канале
    /// </summary>
    public sealed class RpcMessageListener : MessageListener
    {
        public RpcMessageListener(
            IRmqConnectionManager connectionManager,
            IModel channel,
            ILog logger,
            string responseQueue,
            IMetrics metrics,
            IMessageProcessor messageProcessor,
            int maxMessageSizeBytes,
            int maxLoggingMessageBodyLength = 5000)
            : base(logger, connectionManager, responseQueue, messageProcessor, null, metrics, maxMessageSizeBytes, 0, maxLoggingMessageBodyLength)
        {
            ReceiveChannel = channel ?? throw new ArgumentNullException(nameof(channel));

            // With the checks off, CorrelationId or AppId headers, a missing correlation id and an
            // empty route do not cause rejection.
            PropertiesIsRequired = false;
        }

        public override void StartListening()
        {
            // Set before the attempt, so a later connection recreate still restarts this listener
            // on the same supplied channel even if this attempt fails.
            Listening = true;
            try
            {
                var consumer = new AsyncEventingBasicConsumer(ReceiveChannel);

                consumer.Received += ReceiveMessage;
                ConsumerTag = ReceiveChannel.BasicConsume(ResponseQueue, false, consumer);

                Logger.Info($"Success consume: [queue: {ResponseQueue}]");
            }
            catch (Exception exception)
            {
                // A failure is only logged. Nothing retries until StartListening is called again
                // or the connection is recreated.
                Logger.Error($"Problem consume: [queue: {ResponseQueue}]", exception);
            }
        }

        /// <summary>
        /// Only cancels the consumer: the supplied channel stays open because the caller owns it.
        /// </summary>
        public override void StopListening()
        {
            Listening = false;
            try
            {
                Logger.Info($"Stop listening [queue: {ResponseQueue}]");
                ReceiveChannel.BasicCancel(ConsumerTag);
            }
            catch (Exception e)
            {
                Logger.Warn($"Stop listening [queue: {ResponseQueue}] problem: {e}");
            }
        }

        public override void Dispose()
        {
            ConnectionManager.OnConnectionRecreated -= RestartListening;
            StopListening();

            MessageProcessor.Dispose();

            Logger.Info($"Listener is disposed: [queue: {ResponseQueue}]");
        }
    }
}
