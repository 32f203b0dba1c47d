using System;
using System.Collections.Generic;
using galveRio.Common.Contracts;
using galveRio.Logging.Events;
using JetBrains.Annotations;

namespace galveRio.Service
{
    public class CallContext : ICallContext
    {
        /// <summary>
        /// The timeout must be strictly positive; zero or negative throws. EntryTimestamp is taken
        /// in UTC at construction.
        /// </summary>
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
        }

        public Guid CorrelationId { get; }

        public DateTime EntryTimestamp { get; }

        public IDictionary<string, string> Headers { get; }

        /// <summary>
        /// Setters are protected so only subclasses or the millisecond helper below can change the
        /// timeout.
        /// </summary>
        public TimeSpan CallTimeout { get; protected set; }

        public EventLogger EventLogger { get; protected set; }

        public void SetEventLogger([NotNull] EventLogger eventLogger)
        {
            EventLogger = eventLogger ?? throw new ArgumentNullException(nameof(eventLogger));
        }

        /// <summary>
        /// Zero or negative milliseconds throw; for example 1500 becomes a timeout of 1.5 seconds.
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
