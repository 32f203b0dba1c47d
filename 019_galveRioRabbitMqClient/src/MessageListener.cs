/*
 * Consumes one queue and turns each delivery into a typed message for an IMessageProcessor.
 * StartListening opens a channel, optionally limits unacknowledged deliveries and registers
 * ReceiveMessage. Each delivery is then handled on its own task: headers and properties are
 * checked, an event logger is created, the UTF-8 JSON body is parsed and the processor runs. A
 * delivery is acknowledged after the processor returns and is rejected without requeue on any
 * check or processing failure. The channel and consumer tag set by StartListening are shared by
 * those tasks and by StopListening and Dispose, so StartListening must run first.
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
using galveRio.Utils;

using JetBrains.Annotations;

using RabbitMQ.Client;
using RabbitMQ.Client.Events;

namespace galveRio.RabbitMqClient
{
    public sealed class MessageListener<TMessage> : IMessageListener
    {
        private readonly ILog logger;
        private readonly IConnection connection;
        private readonly string responseQueue;
        private readonly IEventLoggerFactory eventLoggerFactory;
        private readonly ushort prefetchCount;
        private readonly IMessageProcessor<TMessage> messageProcessor;
        /// <summary>
        /// True only through the public constructor. When true, correlation id and app id must not
        /// appear as headers, and the CorrelationId property must be a Guid and the route
        /// non-blank. The internal constructor skips all these checks.
        /// </summary>
        private readonly bool propertiesIsRequired;
        /// <summary>
        /// Reassigned on each StartListening attempt; the delivery tasks use it for ack and reject.
        /// </summary>
        private IModel receiveChannel;
        /// <summary>
        /// Tag returned by BasicConsume, which StopListening needs to cancel this consumer.
        /// </summary>
        private string consumerTag;

        public MessageListener(
            [NotNull] ILog logger,
            [NotNull] IConnection connection,
            [NotNull] string responseQueue,
            [NotNull] IMessageProcessor<TMessage> messageProcessor,
            [NotNull] IEventLoggerFactory eventLoggerFactory,
            ushort prefetchCount = 0)
            : this(connection, logger, responseQueue, messageProcessor)
        {
            this.eventLoggerFactory = eventLoggerFactory ?? throw new ArgumentNullException(nameof(eventLoggerFactory));
            this.prefetchCount = prefetchCount;
            propertiesIsRequired = true;
        }

        internal MessageListener([NotNull] IConnection connection,
                                 [NotNull] ILog logger,
                                 [NotNull] string responseQueue,
                                 [NotNull] IMessageProcessor<TMessage> messageProcessor)
        {
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.responseQueue = responseQueue ?? throw new ArgumentNullException(nameof(responseQueue));
            this.messageProcessor = messageProcessor ?? throw new ArgumentNullException(nameof(messageProcessor));
            propertiesIsRequired = false;
        }

        public void StartListening()
        {
            var connected = false;
            // Retries every two seconds with no limit until a channel is open and the consumer
            // registered, so the calling thread blocks until the broker accepts it.
            while (!connected)
            {
                try
                {
                    receiveChannel = connection.CreateModel();
                    // Zero leaves the channel without a prefetch limit; otherwise at most
                    // prefetchCount unacknowledged deliveries are pushed to this consumer at once.
                    if (prefetchCount > 0)
                    {
                        receiveChannel.BasicQos(0, prefetchCount, false);
                    }

                    var consumer = new EventingBasicConsumer(receiveChannel);
                    consumer.Received += ReceiveMessage;
                    // autoAck is false, so each delivery stays unacknowledged until ReceiveMessage
                    // acks or rejects it.
                    consumerTag = receiveChannel.BasicConsume(responseQueue, false, consumer);
                    connected = true;

                    logger.Info($"Success consume: [queue: {responseQueue}]");
                }
                catch (Exception exc)
                {
                    // Drops a half-configured channel before the next attempt.
                    receiveChannel?.Dispose();
                    logger.Error($"Problem consume: [queue: {responseQueue}]", exc);
                    Thread.Sleep(2000);
                }
            }
        }

        public void StopListening()
        {
            receiveChannel.BasicCancel(consumerTag);
        }

        private void ReceiveMessage(object sender, BasicDeliverEventArgs e)
        {
            // The event handler returns at once and the work runs on a task, so several deliveries
            // can be processed concurrently.
            Task.Factory.StartNew(() =>
            {
                // Byte-array header values are decoded as UTF-8 and others converted with
                // ToString. A message with no headers gets an empty dictionary, so later lookups
                // never see null.
                Dictionary<string, string> headers =
                    e.BasicProperties.Headers?.ToDictionary(x => x.Key, x => x.Value is byte[] bytes ? Encoding.UTF8.GetString(bytes) : x.Value?.ToString()) ?? new Dictionary<string, string>();

                // A correlation id or app id found among the headers is treated as misplaced, and
                // when checks are on the message is rejected.
                if (propertiesIsRequired && headers.GetCorrelationId() != null)
                {
                    Reject("CorrelationId header must be installed in the standard message property.",
                           e.DeliveryTag,
                           new InvalidHeaderException("CorrelationId header must be installed in the standard message property."));
                    return;
                }

                if (propertiesIsRequired && headers.GetAppId() != null)
                {
                    Reject("AppId header must be installed in the standard message property.",
                           e.DeliveryTag,
                           new InvalidHeaderException("AppId header must be installed in the standard message property."));
                    return;
                }

                // The AppId property is copied into the headers, which are handed to the event
                // logger factory below.
                headers.SetAppId(e.BasicProperties.AppId);

                // If parsing fails, correlationId stays Guid.Empty; on the internal path this is
                // accepted and logged as such.
                var hasCorrelationId = Guid.TryParse(e.BasicProperties.CorrelationId, out var correlationId);
                if (propertiesIsRequired && !hasCorrelationId)
                {
                    Reject("RabbitMq message's CorrelationId is not defined.",
                           e.DeliveryTag,
                           new InvalidHeaderException("RabbitMq message's CorrelationId is not defined."));
                    return;
                }

                var route = e.BasicProperties.Type;

                if (propertiesIsRequired && string.IsNullOrWhiteSpace(route))
                {
                    Reject("RabbitMq message's Route is not defined.",
                           e.DeliveryTag,
                           new InvalidHeaderException("RabbitMq message's Route is not defined."));
                    return;
                }

                // Expiration arrives as a string: "5000" becomes 5000, while a missing or
                // non-numeric value gives null.
                int? timeout = int.TryParse(e.BasicProperties.Expiration, out var timeoutValue) ? timeoutValue : null;

                EventLogger eventLogger;
                try
                {
                    var hostNameWithPort = $"{connection.Endpoint.HostName}:{connection.Endpoint.Port}";
                    
                    // Null on the internal path because no factory is set; the using block and
                    // null-conditional calls below tolerate that.
                    eventLogger = eventLoggerFactory?.Create(hostNameWithPort, correlationId, headers);
                }
                catch (Exception exc)
                {
                    Reject($"Unexpected EventLogger create error for message: [correlationId: {correlationId}, " + $"queue: {responseQueue}]. Processing for message stopped.",
                           e.DeliveryTag,
                           exc);
                    return;
                }

                using (eventLogger)
                {
                    logger.Info($"RabbitMq message receive: [queue: {responseQueue}, correlationId: {correlationId}, " + $"size in bytes: {e.Body.Length}]");

                    // Names the event after the route.
                    eventLogger?.InitEventName(route);

                    var message = default(TMessage);
                    try
                    {
                        message = ParseMessage(e.Body);
                        logger.Debug($"RabbitMq message parsed: [queue: {responseQueue}, correlationId: {correlationId}]");

                        // The processor runs synchronously inside this task, and the ack follows
                        // only if it returns without throwing.
                        messageProcessor.Process(message, route, timeout, e.BasicProperties.ReplyTo, eventLogger);
                        // Locks the channel so acks from concurrent delivery tasks never use it at
                        // the same moment.
                        lock (receiveChannel)
                        {
                            receiveChannel.BasicAck(e.DeliveryTag, false);
                        }
                    }
                    catch (FormatException exc)
                    {
                        // ParseMessage raises FormatException for both decoding and JSON errors,
                        // so both are reported here as parse failures.
                        Reject($"RabbitMq message can't be parsed: [queue: {responseQueue}, " +
                               $"correlationId: {correlationId}, type: {nameof(TMessage)}]",
                               e.DeliveryTag,
                               exc,
                               eventLogger);
                    }
                    catch (NotSupportedException exc)
                    {
                        Reject($"RabbitMq message not supported: [queue: {responseQueue}, message: {message?.ToJson()}]", e.DeliveryTag, exc, eventLogger);
                    }
                    catch (Exception exc)
                    {
                        // Any other failure, including one thrown by the processor, rejects the
                        // message; message is still default if parsing never finished.
                        Reject($"RabbitMq message receive problem: [queue: {responseQueue}, message: {message?.ToJson()}]",
                               e.DeliveryTag,
                               exc,
                               eventLogger);
                    }
                }

                // Logged after the event logger is disposed, and also after a rejection in one of
                // the catches above.
                logger.Info($"RabbitMq message processing finished: [queue: {responseQueue}, " + $"correlationId: {correlationId}]");
            });
        }

        /// <summary>
        /// Rejects the delivery without requeue, so the broker drops it or dead-letters it if the
        /// queue is set up that way. It then logs the error and records the exception on the event
        /// logger when one exists.
        /// </summary>
        private void Reject([NotNull] string message, ulong deliveryTag, [NotNull] Exception exc, [CanBeNull] EventLogger eventLogger = null)
        {
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            if (exc == null)
            {
                throw new ArgumentNullException(nameof(exc));
            }

            receiveChannel.BasicReject(deliveryTag, false);
            logger.Error(message, exc);

            eventLogger?.SetException(exc);
        }

        [CanBeNull]
        private TMessage ParseMessage([CanBeNull] byte[] body)
        {
            if (body == null)
            {
                return default;
            }

            string messageStr;
            try
            {
                messageStr = Encoding.UTF8.GetString(body);
            }
            catch (Exception exc)
            {
                throw new FormatException($"The message is not encoded in UTF8: [queue: {responseQueue}, message: {body}]", exc);
            }

            TMessage message;
            try
            {
                message = messageStr.FromJson<TMessage>();
            }
            catch (Exception exc)
            {
                throw new FormatException($"The message does not match the {typeof(TMessage).Name} format: " + $"[queue: {responseQueue}, message: {messageStr}]",
                                          exc);
            }

            return message;
        }

        /// <summary>
        /// Cancels the consumer before disposing the channel, then disposes the processor this
        /// listener owns.
        /// </summary>
        public void Dispose()
        {
            StopListening();
            receiveChannel?.Dispose();
            messageProcessor?.Dispose();

            logger.Info($"Listener is disposed: [queue: {responseQueue}]");
        }
    }
}
