/*
 * Consumes one RabbitMQ queue and hands each delivery to an IMessageProcessor. A delivery is acked
 * on success and rejected without requeue on any validation or processing failure. StartListening
 * gets a connection from the connection manager, opens a channel and attaches an async consumer
 * whose Received handler is ReceiveMessage, and StopListening cancels the consumer and closes the
 * channel. The listener subscribes to the manager's OnConnectionRecreated, so a listener that is
 * still listening consumes again on each new connection. ReceiveMessage checks headers, properties
 * and size, builds an event logger, decodes the body as UTF-8 and calls the processor, and it
 * records duration and size histograms whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using galveRio.Common.Contracts;
using galveRio.Common.Contracts.Exceptions;
using galveRio.Logging;
using galveRio.Logging.Events;
using galveRio.Logging.Metrics;
using galveRio.Utils;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using RabbitMQ.Client.Exceptions;

namespace galveRio.RabbitMqClient
{
    public class MessageListener : IMessageListener
    {
        /// <summary>
        /// Applied as the channel's ContinuationTimeout, which limits how long synchronous channel
        /// calls such as BasicQos and BasicConsume wait for the broker.
        /// </summary>
        private static readonly TimeSpan rmqChannelOperationTimeout = TimeSpan.FromSeconds(2);

        protected readonly ILog Logger;
        protected readonly IRmqConnectionManager ConnectionManager;
        protected readonly string ResponseQueue;
        protected readonly IEventLoggerFactory EventLoggerFactory;
        private readonly IMetrics metrics;
        /// <summary>
        /// Compared with the raw body length in bytes, so larger deliveries are rejected before
        /// decoding.
        /// </summary>
        protected readonly int MaxMessageSizeBytes;
        /// <summary>
        /// Zero means BasicQos is never called, which leaves the channel's prefetch setting
        /// unchanged.
        /// </summary>
        protected readonly ushort PrefetchCount;
        /// <summary>
        /// The most characters of a body that are quoted in error logs through Truncate.
        /// </summary>
        protected readonly int MaxLoggingMessageBodyLength;
        protected readonly IMessageProcessor MessageProcessor;
        /// <summary>
        /// True for this class. When set, a delivery must carry its correlation id and route in
        /// standard properties and must not repeat CorrelationId or AppId as headers.
        /// </summary>
        protected bool PropertiesIsRequired;
        /// <summary>
        /// Shared between StartListening, StopListening and concurrent ReceiveMessage calls. It is
        /// null before a start and after a clean stop, and then acks and rejects are skipped.
        /// </summary>
        protected IModel ReceiveChannel;
        /// <summary>
        /// Returned by BasicConsume and passed back to BasicCancel to stop this consumer.
        /// </summary>
        protected string ConsumerTag;
        /// <summary>
        /// Set by StartListening and cleared by StopListening, so only a started listener that is
        /// neither stopped nor disposed comes back on a new connection.
        /// </summary>
        protected volatile bool Listening;

        public MessageListener(
            ILog logger,
            IRmqConnectionManager connectionManager,
            string responseQueue,
            IMessageProcessor messageProcessor,
            IEventLoggerFactory eventLoggerFactory,
            IMetrics metrics,
            int maxMessageSizeBytes,
            ushort prefetchCount = 0,
            int maxLoggingMessageBodyLength = 5000)
        {
            Logger = logger ?? throw new ArgumentNullException(nameof(logger));
            ConnectionManager = connectionManager ?? throw new ArgumentNullException(nameof(connectionManager));
            ResponseQueue = responseQueue ?? throw new ArgumentNullException(nameof(responseQueue));
            MessageProcessor = messageProcessor ?? throw new ArgumentNullException(nameof(messageProcessor));
            // The event logger factory and metrics are optional, because both are used only
            // through null-conditional calls.
            EventLoggerFactory = eventLoggerFactory;
            this.metrics = metrics;
            MaxMessageSizeBytes = maxMessageSizeBytes;
            PrefetchCount = prefetchCount;
            MaxLoggingMessageBodyLength = maxLoggingMessageBodyLength;

            PropertiesIsRequired = true;

            // Each new connection from the manager triggers RestartListening, which acts only
            // while Listening is true.
            connectionManager.OnConnectionRecreated += RestartListening;
        }

        protected void RestartListening()
        {
            // A stopped or disposed listener is left alone. StopListening clears the flag, so the
            // StartListening call right after it sets the flag again.
            if (!Listening) return;
            StopListening();
            StartListening();
        }

        public virtual void StartListening()
        {
            Logger.Info($"Starting listening [queue: {ResponseQueue}]");
            // Set before connecting, because creating the connection below raises
            // OnConnectionRecreated, and the RestartListening handler runs only when the flag is
            // true.
            Listening = true;
            var started = false;
            while (!started)
            {
                try
                {
                    var (rmqConnection, connectionIsNew) = ConnectionManager.GetOrCreateConnectionDetailed();
                    // A freshly created connection has already raised OnConnectionRecreated, and
                    // RestartListening in that handler already opened the channel and consumer on
                    // it. Returning here avoids a second consumer.
                    if (connectionIsNew)
                    {
                        return;
                    }

                    ReceiveChannel = rmqConnection.CreateModel();
                    ReceiveChannel.ContinuationTimeout = rmqChannelOperationTimeout;
                    // Example: a PrefetchCount of 10 lets the broker keep at most 10 unacked
                    // deliveries outstanding. Passing global as false applies the limit per
                    // consumer.
                    if (PrefetchCount > 0) ReceiveChannel.BasicQos(0, PrefetchCount, false);

                    var consumer = new AsyncEventingBasicConsumer(ReceiveChannel);

                    consumer.Received += ReceiveMessage;
                    // autoAck is false, so each delivery stays unacknowledged until ReceiveMessage
                    // acks or rejects it.
                    ConsumerTag = ReceiveChannel.BasicConsume(ResponseQueue, false, consumer);

                    started = true;
                    Logger.Info($"Success consume: [queue: {ResponseQueue}]");
                }
                catch (Exception exception)
                {
                    // Drops a half-built channel before trying again. The loop retries every 2
                    // seconds with no limit on attempts and blocks the calling thread until
                    // consuming starts.
                    ReceiveChannel?.Dispose();
                    Logger.Error($"Problem consume: [queue: {ResponseQueue}]", exception);
                    Thread.Sleep(2000);
                }
            }
        }

        public virtual void StopListening()
        {
            // Cleared first so a connection recreate during or after the stop does not restart the
            // listener.
            Listening = false;
            try
            {
                Logger.Info($"Stop listening [queue: {ResponseQueue}]");
                ReceiveChannel?.BasicCancel(ConsumerTag);
                ReceiveChannel?.Close();
                // Reached only when both cancel and close succeed. After an exception the field
                // keeps the old channel.
                ReceiveChannel = null;
            }
            catch (AlreadyClosedException)
            {
                Logger.Warn($"Stop listening [queue: {ResponseQueue}]: already closed.");
            }
            catch (Exception e)
            {
                Logger.Warn($"Stop listening [queue: {ResponseQueue}] problem: {e}");
            }
        }

        /// <summary>
        /// Handles one delivery. Every rejection returns normally, so failures are reported by
        /// rejecting, by logs and through the event logger rather than thrown to the consumer.
        /// </summary>
        protected async Task ReceiveMessage(object sender, BasicDeliverEventArgs e)
        {
            var success = false;
            var processDuration = 0L;

            try
            {
                // Header names compare case-insensitively. Values of type byte[] are decoded as
                // UTF-8, and a value of any other type becomes an empty string.
                var headers = e.BasicProperties.Headers?.ToDictionary(
                        x => x.Key,
                        x =>
                        {
                            string headerValue = null;
                            ParseFromUtf8(x.Value as byte[], ref headerValue);
                            return headerValue ?? string.Empty;
                        },
                        StringComparer.OrdinalIgnoreCase)
                    // even for empty header collection in RMQ it returns null
                    ?? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

                // When properties are required, CorrelationId and AppId may come only from the
                // message properties. A header carrying either one counts as invalid, and the
                // message is rejected.
                if (PropertiesIsRequired && headers.GetCorrelationId() != null)
                {
                    Reject(
                        "CorrelationId header must be installed in the standard message property.",
                        e.DeliveryTag,
                        new InvalidHeaderException("CorrelationId header must be installed in the standard message property."));

                    return;
                }

                if (PropertiesIsRequired && headers.GetAppId() != null)
                {
                    Reject(
                        "AppId header must be installed in the standard message property.",
                        e.DeliveryTag,
                        new InvalidHeaderException("AppId header must be installed in the standard message property."));

                    return;
                }

                // Copies the AppId property into the headers so the processor can read it there.
                headers.SetAppId(e.BasicProperties.AppId);

                // Example: a CorrelationId property that is missing or not a Guid leaves
                // correlationId as Guid.Empty. This rejects the message when properties are
                // required; otherwise processing continues with the empty Guid.
                var existsCorrelationId = Guid.TryParse(e.BasicProperties.CorrelationId, out var correlationId);
                if (PropertiesIsRequired && !existsCorrelationId)
                {
                    Reject(
                        "RabbitMq message's CorrelationId is not defined.",
                        e.DeliveryTag,
                        new InvalidHeaderException("RabbitMq message's CorrelationId is not defined."));

                    return;
                }

                // The AMQP type property carries the route.
                var route = e.BasicProperties.Type;
                if (PropertiesIsRequired && string.IsNullOrWhiteSpace(route))
                {
                    Reject(
                        "RabbitMq message's Route is not defined.",
                        e.DeliveryTag,
                        new InvalidHeaderException("RabbitMq message's Route is not defined."));

                    return;
                }

                // Example: with a limit of 1000 bytes, a 1200-byte body is rejected with a
                // TransportException before any decoding.
                if (e.Body.Length > MaxMessageSizeBytes)
                {
                    var message =
                        $"RabbitMq message size is beyond limit: [queue: {ResponseQueue}, " +
                        $"correlationId: {correlationId}, size in bytes: {e.Body.Length}, " +
                        $"current limit: {MaxMessageSizeBytes}]";
                    Reject(
                        message,
                        e.DeliveryTag,
                        new TransportException(message));

                    return;
                }

                // The AMQP expiration property is read as the timeout. A value of "5000" gives
                // 5000, and a missing or non-numeric value gives null.
                var hasTimeout = int.TryParse(e.BasicProperties.Expiration, out var parsedTimeout);
                int? timeout = hasTimeout ? parsedTimeout : null;
                EventLogger eventLogger;
                try
                {
                    var connection = ConnectionManager.GetOrCreateConnection();
                    var rabbitMqHost = $"{connection.Endpoint.HostName}:{connection.Endpoint.Port}";
                    // The callback stores the measured duration in processDuration for the
                    // histogram in finally. Without a factory the logger is null and the duration
                    // stays zero.
                    eventLogger = EventLoggerFactory?.Create(rabbitMqHost, correlationId, duration => { processDuration = duration; });
                }
                catch (Exception ex)
                {
                    Reject(
                        $"Unexpected {nameof(EventLogger)} create error for message: [correlationId: {correlationId}, queue: {ResponseQueue}]. Processing for message stopped.",
                        e.DeliveryTag,
                        ex
                    );
                    return;
                }

                // A using statement accepts a null event logger and then disposes nothing.
                using (eventLogger)
                {
                    var headersStr = string.Join("; ", headers.Select(h => h.Key + ": " + h.Value));
                    var propertiesForLog = new
                    {
                        e.BasicProperties.AppId,
                        e.BasicProperties.Expiration,
                        e.BasicProperties.ReplyTo,
                        Headers = headersStr,
                    };
                    Logger.Info($"RabbitMq message receive: [queue: {ResponseQueue}, correlationId: {correlationId}, " +
                                $"route: {route}, size in bytes: {e.Body.Length}, properties: {propertiesForLog.ToJson()}]");

                    eventLogger?.InitEventName(route);

                    string message = null;
                    try
                    {
                        // Decoding happens inside this try, so a FormatException from
                        // ParseFromUtf8 reaches the parse-failure branch. A FormatException thrown
                        // by the processor reaches that branch too.
                        ParseFromUtf8(e.Body.ToArray(), ref message);
                        Logger.Debug($"RabbitMq message parsed: [queue: {ResponseQueue}, correlationId: {correlationId}, route: {route}]");

                        await MessageProcessor.ProcessAsync(message, route, timeout, e.BasicProperties.ReplyTo, correlationId, headers, eventLogger);
                        
                        // Acks only after the processor completes. If the channel was stopped in
                        // the meantime, no ack is sent.
                        if (ReceiveChannel != null)
                        {
                            // Locks on the channel object so concurrent handlers do not ack on the
                            // same channel at the same moment.
                            lock (ReceiveChannel)
                            {
                                ReceiveChannel.BasicAck(e.DeliveryTag, false);
                            }
                        }

                        success = true;
                    }
                    catch (FormatException exc)
                    {
                        Reject(
                            $"RabbitMq message can't be parsed: [queue: {ResponseQueue}, correlationId: {correlationId}]",
                            e.DeliveryTag,
                            exc,
                            eventLogger
                        );
                    }
                    catch (NotSupportedException exc)
                    {
                        Reject(
                            $"RabbitMq message not supported: [queue: {ResponseQueue}, " +
                            $"message: {message.Truncate(MaxLoggingMessageBodyLength)}]",
                            e.DeliveryTag,
                            exc,
                            eventLogger
                        );
                    }
                    catch (Exception exc)
                    {
                        // Any other processor failure is rejected the same way, quoting at most
                        // MaxLoggingMessageBodyLength characters of the body.
                        Reject($"RabbitMq message receive problem: [queue: {ResponseQueue}, " +
                               $"message: {message.Truncate(MaxLoggingMessageBodyLength)}]",
                            e.DeliveryTag,
                            exc,
                            eventLogger);
                    }
                }

                Logger.Info($"RabbitMq message processing finished: [queue: {ResponseQueue}, " +
                            $"correlationId: {correlationId}]");
            }
            finally
            {
                // Queues whose names start with "transport.reply" share one label. For example,
                // "transport.reply.x" is reported as "transport.reply".
                string queue = ResponseQueue.StartsWith("transport.reply") ? "transport.reply" : ResponseQueue;
                var labels = new[]
                {
                    new MetricLabel("route", MetricLabels.NormalizeUri(e.BasicProperties.Type)),
                    new MetricLabel("success", success),
                    new MetricLabel("queue", queue),
                };

                // Both histograms are recorded for every delivery. For early rejections success is
                // false and the duration is zero.
                metrics?.Histogram("rmq_receive", processDuration, labels);
                metrics?.Histogram("rmq_receive_size", e.Body.Length, labels);
            }
        }

        private void Reject(
            string message,
            ulong deliveryTag,
            Exception exc,
            EventLogger eventLogger = null)
        {
            if (message == null) throw new ArgumentNullException(nameof(message));
            if (exc == null) throw new ArgumentNullException(nameof(exc));

            // With requeue set to false, a rejected delivery is not returned to this queue.
            ReceiveChannel?.BasicReject(deliveryTag, false);
            Logger.Error(message, exc);
            // Early rejections pass no event logger, so only rejections made during processing
            // attach the exception to it.
            eventLogger?.SetException(exc);
        }

        private void ParseFromUtf8(byte[] body, ref string message)
        {
            // A null body leaves message unchanged, which is how header values that are not byte[]
            // end up as empty strings.
            if (body == null) return;

            try
            {
                message = Encoding.UTF8.GetString(body);
            }
            catch (Exception exc)
            {
                // Any decoding exception becomes a FormatException that names the queue, and
                // ReceiveMessage handles it as a parse failure.
                throw new FormatException($"The message is not encoded in UTF8: [queue: {ResponseQueue}]", exc);
            }
        }

        public virtual void Dispose()
        {
            // Unsubscribing first keeps a connection recreate from restarting the listener during
            // or after disposal.
            ConnectionManager.OnConnectionRecreated -= RestartListening;
            StopListening();

            // Usually null after StopListening, so this disposes the channel only when closing it
            // failed.
            ReceiveChannel?.Dispose();
            // The listener disposes the processor it was given, so the processor's lifetime ends
            // with the listener's.
            MessageProcessor.Dispose();

            Logger.Info($"Listener is disposed: [queue: {ResponseQueue}]");
        }
    }
}
