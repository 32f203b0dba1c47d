/*
 * Publishes messages to queues through the default exchange and builds request-reply on top of it.
 * Each publish opens its own channel, serializes the payload to UTF-8 JSON and sets correlation
 * id, persistence and timestamp, plus any expiration, reply queue, app id, route and headers
 * given. Call declares a temporary reply queue and starts a MessageListener on it without property
 * checks. It then publishes the request with that queue as ReplyTo and blocks on a two-party
 * Barrier until the listener's callback stores the reply or the timeout passes. SendResponse
 * publishes to the given queue with no route, expiration or reply queue.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

using galveRio.Common.Contracts;
using galveRio.Logging;
using galveRio.Utils;

using JetBrains.Annotations;

using RabbitMQ.Client;
using RabbitMQ.Client.Framing;

namespace galveRio.RabbitMqClient
{
    public sealed class MessageSender : IMessageSender
    {
        private readonly ILog logger;
        private readonly IConnection connection;
        private readonly IQueueManager queueManager;

        public MessageSender([NotNull] ILog logger, [NotNull] IConnection connection, [NotNull] IQueueManager queueManager)
        {
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
            this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
            this.queueManager = queueManager ?? throw new ArgumentNullException(nameof(queueManager));
        }

        public void Run<TRequest>([CanBeNull] TRequest request,
                                  Guid correlationId,
                                  [NotNull] string requestQueue,
                                  [NotNull] string route,
                                  int? expiredTimeout = null,
                                  string appId = null,
                                  IDictionary<string, string> headers = null)
        {
            if (route == null)
            {
                throw new ArgumentNullException(nameof(route));
            }

            // No reply queue is set; a null expiredTimeout leaves the message without expiration.
            Publish(request, correlationId, requestQueue, route, null, expiredTimeout, appId, headers);
        }

        [CanBeNull]
        public TResponse Call<TRequest, TResponse>([CanBeNull] TRequest request,
                                                   Guid correlationId,
                                                   [NotNull] string requestQueue,
                                                   [NotNull] string route,
                                                   int? expiredTimeout = null,
                                                   string appId = null,
                                                   IDictionary<string, string> headers = null,
                                                   [CanBeNull] string responseQueue = null)
        {
            if (requestQueue == null)
            {
                throw new ArgumentNullException(nameof(requestQueue));
            }

            if (route == null)
            {
                throw new ArgumentNullException(nameof(route));
            }

            // Without an explicit queue, the name is derived from the correlation id, which gives
            // each call its own reply queue.
            if (responseQueue == null)
            {
                responseQueue = TransportConstants.RabbitMq.GetExternalSystemReplyQueue(correlationId);
            }

            // This one millisecond value sets the request's expiration, the reply queue's
            // x-expires and both barrier waits.
            var expiredTimeoutInMs = expiredTimeout ?? TransportConstants.RabbitMq.DefaultExpiration;
            queueManager.CreateTemporaryQueueIfNotExists(responseQueue, expiredTimeoutInMs);

            // Two participants, the calling thread and the listener task that delivers the reply;
            // neither passes SignalAndWait until both have arrived.
            var barrier = new Barrier(2);
            TResponse response = default(TResponse);
            // The callback stores the reply in the captured local before signalling, so the caller
            // reads it once its own SignalAndWait returns.
            var responseProcessor = new DelegateMessageProcessor<TResponse>(res =>
            {
                response = res;
                SignalAndWait(barrier, expiredTimeoutInMs, request, responseQueue);
            });

            // Uses the internal constructor, so replies need no route or CorrelationId property
            // and no event logger is created.
            using (var responseListener = new MessageListener<TResponse>(connection, logger, responseQueue, responseProcessor))
            using (barrier)
            {
                responseListener.StartListening();

                Publish(request, correlationId, requestQueue, route, responseQueue, expiredTimeoutInMs, appId, headers);

                // If the timeout elapses first, SignalAndWait throws TimeoutException and the
                // using blocks dispose the listener and the barrier.
                SignalAndWait(barrier, expiredTimeoutInMs, request, responseQueue);

                return response;
            }
        }

        public void SendResponse<TResponse>([CanBeNull] TResponse response, Guid correlationId, [NotNull] string replyTo)
        {
            Publish(response, correlationId, replyTo);
        }

        private void Publish<TRequest>([CanBeNull] TRequest request,
                                        Guid correlationId,
                                        [NotNull] string requestQueue,
                                        [CanBeNull] string route = null,
                                        [CanBeNull] string responseQueue = null,
                                        int? expiredTimeout = null,
                                        [CanBeNull] string appId = null,
                                        [CanBeNull] IDictionary<string, string> headers = null)
        {
            if (requestQueue == null)
            {
                throw new ArgumentNullException(nameof(requestQueue));
            }

            // The body is UTF-8 JSON, the format MessageListener.ParseMessage decodes.
            var message = request.ToJson();
            var bodyBytesArray = Encoding.UTF8.GetBytes(message);

            // A fresh channel for each publish, disposed right after, so concurrent callers never
            // share one.
            using (var sendChannel = connection.CreateModel())
            {
                // Persistent marks the message for disk storage so a durable queue keeps it across
                // broker restarts; the timestamp is set in Unix milliseconds.
                var properties = new BasicProperties
                {
                    CorrelationId = correlationId.ToString(),
                    Persistent = true,
                    Timestamp = new AmqpTimestamp(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())
                };

                if (expiredTimeout.HasValue)
                {
                    // Per-message TTL in milliseconds as a string, so 30000 is sent as "30000".
                    properties.Expiration = expiredTimeout.Value.ToString();
                }

                if (responseQueue != null)
                {
                    properties.ReplyTo = responseQueue;
                }

                if (appId != null)
                {
                    properties.AppId = appId;
                }

                if (route != null)
                {
                    // The route travels in the Type property, which MessageListener reads back as
                    // the route.
                    properties.Type = route;
                }

                if (headers != null)
                {
                    // Creates the header table when it is absent before the entries are copied in.
                    if (properties.Headers == null)
                    {
                        properties.Headers = new Dictionary<string, object>();
                    }

                    foreach (var header in headers)
                    {
                        properties.Headers.Add(header.Key, header.Value);
                    }
                }

                // An empty exchange name selects the default exchange, which routes by queue name,
                // so requestQueue acts as the routing key.
                sendChannel.BasicPublish(string.Empty, requestQueue, properties, bodyBytesArray);
            }

            logger.Debug($"Message published: [queue: {requestQueue}, message: {message}, correlationId: {correlationId}]");
        }

        /// <summary>
        /// Waits at the barrier for up to expiredTimeout milliseconds; on timeout it logs and
        /// throws TimeoutException with the serialized request. Both the caller and the reply
        /// callback use it.
        /// </summary>
        private void SignalAndWait<TRequest>([NotNull] Barrier barrier,
                                             int expiredTimeout,
                                             [CanBeNull] TRequest request,
                                             [NotNull] string responseQueue)
        {
            if (barrier == null)
            {
                throw new ArgumentNullException(nameof(barrier));
            }

            if (responseQueue == null)
            {
                throw new ArgumentNullException(nameof(responseQueue));
            }

            // True once both participants have arrived within the wait.
            if (barrier.SignalAndWait(expiredTimeout))
                return;

            var message = $"RabbitMQ RPC call is expired [queue: {responseQueue}, " +
                          $"expiredTimeout: {expiredTimeout}, message: {request.ToJson()}]";
            var exc = new TimeoutException(message);

            logger.Error(message, exc);

            throw exc;
        }
    }
}
