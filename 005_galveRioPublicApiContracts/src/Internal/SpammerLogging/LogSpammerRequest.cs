/*
 * Request to log spammer settings: a dictionary keyed by Guid, each entry holding a string array,
 * plus an optional lifetime in minutes.
 */
namespace galveRio.PublicApi.Contracts.Internal.SpammerLogging
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class LogSpammerRequest
    {
        public LogSpammerRequest(IDictionary<Guid, string[]> settings, int? ttlInMinutes)
        {
            this.Settings = settings ?? throw new ArgumentNullException(nameof(settings));
            // TtlInMinutes may be null, zero or negative; this constructor rejects none of them.
            this.TtlInMinutes = ttlInMinutes;
        }

        [DataMember(IsRequired = true)]
        public IDictionary<Guid, string[]> Settings { get; }

        [DataMember(IsRequired = false)]
        public int? TtlInMinutes { get; }
    }
}
