/*
 * Describes a table reservation. It holds its ids, an optional embedded order, the regular
 * customer, guest count, comment, duration, reminder flag, status and optional cancel reason, the
 * reserved tables, planned and actual guest times, timestamp, front revision, terminal group,
 * phone and event type. The constructor null-checks customer, tables and terminal group and stores
 * everything else as given.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;
using galveRio.OrdersService.Contracts.Front.Outcoming.Common;
using galveRio.OrdersService.Contracts.Front.Outcoming.Order;
using galveRio.OrdersService.Contracts.Front.Outcoming.Reserve;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public class UpdateReserveRequest
    {
        public UpdateReserveRequest(
            Guid id,
            Guid frontId,
            UpdateOrderBaseRequest order,
            RegularCustomer customer,
            int guestsCount,
            string comment,
            long durationInMinutes,
            bool shouldRemind,
            ReserveStatus status,
            ReserveCancelReason? cancelReason,
            Table[] tables,
            DateTime estimatedStartTime,
            DateTime? guestsComingTime,
            long timestamp,
            int frontRevision,
            TerminalGroup terminalGroup,
            string phone,
            string eventType)
        {
            Id = id;
            FrontId = frontId;
            // The order is an UpdateOrderBaseRequest, not a full UpdateOrderRequest. It may be
            // null and is not checked here.
            Order = order;
            // Checks run in the order customer, tables, terminal group, so when several are null
            // the exception names customer first.
            Customer = customer ?? throw new ArgumentNullException(nameof(customer));
            GuestsCount = guestsCount;
            Comment = comment;
            DurationInMinutes = durationInMinutes;
            ShouldRemind = shouldRemind;
            Status = status;
            CancelReason = cancelReason;
            // An empty tables array passes the check.
            Tables = tables ?? throw new ArgumentNullException(nameof(tables));
            EstimatedStartTime = estimatedStartTime;
            GuestsComingTime = guestsComingTime;
            Timestamp = timestamp;
            FrontRevision = frontRevision;
            TerminalGroup = terminalGroup ?? throw new ArgumentNullException(nameof(terminalGroup));
            Phone = phone;
            EventType = eventType;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public Guid FrontId { get; }

        [DataMember(IsRequired = false)]
        public UpdateOrderBaseRequest Order { get; }

        [DataMember(IsRequired = true)]
        public RegularCustomer Customer { get; }

        [DataMember(IsRequired = true)]
        public int GuestsCount { get; }

        [DataMember(IsRequired = true)]
        public string Comment { get; }

        [DataMember(IsRequired = true)]
        public long DurationInMinutes { get; }

        [DataMember(IsRequired = true)]
        public bool ShouldRemind { get; }

        [DataMember(IsRequired = true)]
        public ReserveStatus Status { get; }

        /// <summary>
        /// CancelReason is a nullable enum, optional in the contract, and the constructor does not
        /// tie it to Status.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ReserveCancelReason? CancelReason { get; }

        [DataMember(IsRequired = true)]
        public Table[] Tables { get; }

        [DataMember(IsRequired = true)]
        public DateTime EstimatedStartTime { get; }

        /// <summary>
        /// Nullable yet required: the member must appear in the serialized data, but its value may
        /// be null.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime? GuestsComingTime { get; }

        [DataMember(IsRequired = true)]
        public long Timestamp { get; }

        [DataMember(IsRequired = true)]
        public int FrontRevision { get; }

        /// <summary>
        /// The public setter allows the terminal group to be replaced after construction, outside
        /// the constructor's null check.
        /// </summary>
        [DataMember(IsRequired = true)]
        public TerminalGroup TerminalGroup { get; set; }

        [DataMember(IsRequired = false)]
        public string Phone { get; }

        [DataMember(IsRequired = false)]
        public string EventType { get; }
    }
}
