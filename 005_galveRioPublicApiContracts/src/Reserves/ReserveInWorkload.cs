/*
 * Carries the small slice of a reserve used for table load: its id, the tables it takes, its start
 * time, its duration and its guest count. All members are get-only and set by the constructor,
 * which rejects only a null table array.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Reserves
{
    /// <summary>
    ///		Data for reserve management
    /// </summary>
    [DataContract]
    public class ReserveInWorkload
    {
        public ReserveInWorkload(
            Guid id,
            Guid[] tableIds,
            DateTime estimatedStartTime,
            long durationInMinutes,
            int guestsCount)
        {
            Id = id;
            // Only the table array is null-checked; an empty array is accepted.
            TableIds = tableIds ?? throw new ArgumentNullException(nameof(tableIds));
            EstimatedStartTime = estimatedStartTime;
            // Stored as given with no range check, so zero or negative durations pass through.
            DurationInMinutes = durationInMinutes;
            GuestsCount = guestsCount;
        }

        /// <summary>
        /// A Guid value type, so it always has a value, though Guid.Empty is not rejected.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        ///		Table identifiers
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid[] TableIds { get; }

        /// <summary>
        ///		Estimated start time (UTC)
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime EstimatedStartTime { get; }

        /// <summary>
        ///		Duration in minutes
        /// </summary>
        [DataMember(IsRequired = true)]
        public long DurationInMinutes { get; }

        /// <summary>
        ///		Expected guest count
        /// </summary>
        [DataMember(IsRequired = true)]
        public int GuestsCount { get; }
    }
}
