using System.Collections.Generic;
using System.Linq;

namespace galveRio.Nats.Contracts
{
    /// <summary>
    /// Settings of a service's consumer on an outbound stream: where it reads from and which routes it accepts.
    /// </summary>
    public abstract class NatsConsumerOutSettings
    {
        public abstract string Stream { get; }
        public abstract string Subject { get; }
        public abstract string SubjectNamePrefix { get; }
        public abstract string Consumer { get; }

        /// <summary>
        /// Routes of the messages meant for this consumer.
        /// </summary>
        protected abstract IEnumerable<string> Routes { get; }

        /// <summary>
        /// True when a message with this route is meant for this consumer; other messages are not delivered to it.
        /// </summary>
        public bool Accepts(string route)
        {
            return route != null && Routes.Contains(route);
        }
    }
}
