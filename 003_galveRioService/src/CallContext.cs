/*
 * Holds per-request data built by CallContextMiddleware: a correlation id, entry time,
 * trn-prefixed headers and a timeout that drives a lazily created cancellation token. Other code
 * attaches the request's EventLogger later through SetEventLogger.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using galveRio.Common.Contracts;
using galveRio.Logging.Events;
using JetBrains.Annotations;

namespace galveRio.Service
{
    public class CallContext : ICallContext
    {
        /// <summary>
        /// Created on first read of CancellationToken, yet the deadline counts from EntryTimestamp,
        /// not from that read.
        /// </summary>
        private readonly Lazy<CancellationToken> cancellationToken;

        public CallContext(Guid correlationId, TimeSpan callTimeout, IDictionary<string, string> headers)
        {
            if (callTimeout <= TimeSpan.Zero)
            {
                throw new ArgumentException(nameof(callTimeout));
            }

            CorrelationId = correlationId;
            EntryTimestamp = DateTime.UtcNow;
            Headers = headers;
            CallTimeout = callTimeout;
            cancellationToken = new Lazy<CancellationToken>(() =>
            {
                // Remaining budget: with a 5 s timeout read 2 s after entry this is 3 s; when the
                // time is already used up the token is cancelled at once.
                var timeout = CallTimeout - (DateTime.UtcNow - EntryTimestamp);
                var cts = new CancellationTokenSource();
                if (timeout.Ticks <= 0)
                    cts.Cancel();
                else
                    cts.CancelAfter(timeout);
                return cts.Token;
            });
        }

        public Guid CorrelationId { get; }

        public DateTime EntryTimestamp { get; }

        public IDictionary<string, string> Headers { get; }

        public TimeSpan CallTimeout { get; protected set; }

        public CancellationToken CancellationToken => cancellationToken.Value;

        public EventLogger EventLogger { get; protected set; }

        public void SetEventLogger([NotNull] EventLogger eventLogger)
        {
            EventLogger = eventLogger ?? throw new ArgumentNullException(nameof(eventLogger));
        }

        /// <summary>
        /// Changes CallTimeout only; once CancellationToken has been read its deadline is fixed and
        /// this call no longer affects it.
        /// </summary>
        public void SetCallTimeoutFromMilliseconds(int timeout)
        {
            if (timeout <= 0)
            {
                throw new ArgumentException(nameof(timeout));
            }

            CallTimeout = TimeSpan.FromMilliseconds(timeout);
        }
    }
}
