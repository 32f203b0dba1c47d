/*
 * Pairs a URI with a hit count. The URI must be non-null, and the count cannot be negative because
 * it is a ulong.
 */
namespace galveRio.PublicApi.Contracts.Internal.RateLimits
{
    using System;
    using System.Runtime.Serialization;

    public sealed class RateLimitEncounterData
    {
        public RateLimitEncounterData(string uri, ulong count)
        {
            this.Uri = uri ?? throw new ArgumentNullException(nameof(uri));
            this.Count = count;
        }
        
        [DataMember(IsRequired = true)]
        public string Uri { get; }
        
        [DataMember(IsRequired = true)]
        public ulong Count { get; }
    }
}
