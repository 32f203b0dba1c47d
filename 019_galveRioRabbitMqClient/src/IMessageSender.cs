/*
 * Contract for publishing messages: Run sends one-way, Call sends a request and waits for a typed
 * reply, and SendResponse answers a request through its reply address.
 */
using System;
using System.Collections.Generic;

using JetBrains.Annotations;

namespace galveRio.RabbitMqClient
{
    public interface IMessageSender
    {
        void Run<TRequest>([CanBeNull] TRequest request,
                           Guid correlationId,
                           [NotNull] string requestQueue,
                           [NotNull] string route,
                           int? expiredTimeout = null,
                           [CanBeNull] string appId = null,
                           [CanBeNull] IDictionary<string, string> headers = null);

        /// <summary>
        /// Blocks until a reply arrives or expiredTimeout passes; the result may be null, as the
        /// annotation marks.
        /// </summary>
        [CanBeNull]
        TResponse Call<TRequest, TResponse>([CanBeNull] TRequest request,
                                            Guid correlationId,
                                            [NotNull] string requestQueue,
                                            [NotNull] string route,
                                            int? expiredTimeout = null,
                                            [CanBeNull] string appId = null,
                                            [CanBeNull] IDictionary<string, string> headers = null,
                                            [CanBeNull] string responseQueue = null);

        /// <summary>
        /// replyTo is a queue name, normally the reply address that a received request carried and
        /// that the listener passed to its processor.
        /// </summary>
        void SendResponse<TResponse>([CanBeNull] TResponse response, Guid correlationId, [NotNull] string replyTo);
    }
}
