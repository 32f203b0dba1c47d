using System;

namespace galveRio.ServiceClient
{
    /// <summary>
    /// Correlation id and timeout of one call; both are sent to the service as transport headers.
    /// </summary>
    public class MethodCallSettings
    {
        public MethodCallSettings(Guid correlationId, TimeSpan timeout)
        {
            CorrelationId = correlationId;
            Timeout = timeout;
        }

        public Guid CorrelationId { get; }

        public TimeSpan Timeout { get; }
    }
}
