/*
 * Describes a table reserve: the customer, guest count, timing, chosen tables, status with an
 * optional cancel reason, contact phone, event type and an optional attached order. All members
 * are get-only and set once by the constructor, which rejects null only for the customer and the
 * table id array. Order is the response-side ReserveOrder, and it defaults to null when the caller
 * leaves it out.
 */
#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;
using galveRio.PublicApi.Contracts.Reserves.Response;

#endregion

namespace galveRio.PublicApi.Contracts.Reserves
{
    [DataContract]
    public class Reserve
    {
        public Reserve(
            Customer customer,
            int guestsCount,
            string comment,
            long durationInMinutes,
            bool shouldRemind,
            ReserveStatus status,
            ReserveCancelReason? cancelReason,
            Guid[] tableIds,
            DateTime estimatedStartTime,
            DateTime? guestsComingTime,
            string phone,
            string eventType,
            ReserveOrder order = null)
        {
            Customer = customer ?? throw new ArgumentNullException(nameof(customer));
            GuestsCount = guestsCount;
            Comment = comment;
            DurationInMinutes = durationInMinutes;
            ShouldRemind = shouldRemind;
            Status = status;
            CancelReason = cancelReason;
            // An empty table array passes; only null throws.
            TableIds = tableIds ?? throw new ArgumentNullException(nameof(tableIds));
            EstimatedStartTime = estimatedStartTime;
            GuestsComingTime = guestsComingTime;
            Phone = phone;
            Order = order;
            EventType = eventType;
        }

        [DataMember(IsRequired = true)]
        public Customer Customer { get; }

        [DataMember(IsRequired = true)]
        public int GuestsCount { get; }

        [DataMember(IsRequired = false)]
        public string Comment { get; }

        [DataMember(IsRequired = true)]
        public long DurationInMinutes { get; }

        [DataMember(IsRequired = true)]
        public bool ShouldRemind { get; }

        [DataMember(IsRequired = true)]
        public ReserveStatus Status { get; }

        /// <summary>
        /// Nullable and stored as passed whatever the Status is, because the constructor does not
        /// check the two values against each other.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ReserveCancelReason? CancelReason { get; }

        [DataMember(IsRequired = true)]
        public Guid[] TableIds { get; }

        [DataMember(IsRequired = true)]
        public DateTime EstimatedStartTime { get; }

        [DataMember(IsRequired = false)]
        public DateTime? GuestsComingTime { get; }

        [DataMember(IsRequired = false)]
        public string Phone { get; }
        
        /// <summary>
        /// Tagged with AllowedFromVersion(8, 5, 6) as well as being optional. The constructor
        /// stores it as given and applies no length limit, including Constants.MaxEventTypeLength.
        /// </summary>
        [AllowedFromVersion(8, 5, 6)]
        [DataMember(IsRequired = false)]
        public string EventType { get; }

        /// <summary>
        /// Null whenever the caller omits the last constructor argument.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ReserveOrder Order { get; }
    }
}
