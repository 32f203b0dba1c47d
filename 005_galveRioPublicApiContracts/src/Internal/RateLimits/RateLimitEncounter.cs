/*
 * Groups per-URI rate-limit hit counts under the start time of one period. The data array must be
 * non-null but may be empty.
 */
namespace galveRio.PublicApi.Contracts.Internal.RateLimits
{
    using System;
    using System.Runtime.Serialization;

    public sealed class RateLimitEncounter
    {
        public RateLimitEncounter(DateTime periodFrom, RateLimitEncounterData[] data)
        {
            this.PeriodFrom = periodFrom;
            this.Data = data ?? throw new ArgumentNullException(nameof(data));
        }

        /// <summary>
        /// Only the period start is carried; no end or length is stored.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime PeriodFrom { get; }
        
        [DataMember(IsRequired = true)]
        public RateLimitEncounterData[] Data { get; }
    }
}
