using System;
using galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder;
using galveRio.OrdersService.Contracts.Front.Common;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder
{
    /// <summary>
    /// Immutable update message sent by a terminal, carrying the whole order and optional added and
    /// deleted change sets.
    /// </summary>
    [DataContract]
    public class FullOrderUpdateRequest
    {
        public FullOrderUpdateRequest(Guid updateId, Guid organizationId, CreateOrderRequest order, ChangeSet add, ChangeSet delete, Guid? removalTypeId, string removalComment, bool setCommentToNull, int? guestsCount)
        {
            UpdateId = updateId;
            OrganizationId = organizationId;
            // Only the order is null-checked here; add, delete, comment and guest count may be
            // null.
            Order = order ?? throw new ArgumentNullException(nameof(order));
            Add = add;
            Delete = delete;
            RemovalTypeId = removalTypeId;
            RemovalComment = removalComment;
            SetCommentToNull = setCommentToNull;
            GuestsCount = guestsCount;
        }
        
        [DataMember(IsRequired = true)]
        public Guid UpdateId { get; }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = true)]
        public CreateOrderRequest Order { get; }

        /// <summary>
        /// With EmitDefaultValue false a null change set is left out of the payload rather than
        /// sent as null.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public ChangeSet Add { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public ChangeSet Delete { get; }
        
        /// <summary>
        /// Not required. Order closing reason id (deleteOrderType), updated if changed.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Guid? RemovalTypeId { get; }
        
        /// <summary>
        /// Not required. Order closing details (deleteComment), updated if changed.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string RemovalComment { get; }

        /// <summary>
        /// Specifies whether it is required to change Comment to null.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool SetCommentToNull { get; }
        
        /// <summary>
        /// Number of guests in order.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public int? GuestsCount { get; }
    }

}
