/*
 * Entry in a draft search result: it pairs a DeliveryOrderDraft with its draft id, organization,
 * optional lock holder and terminal group, and creation time. Instances are immutable after
 * construction and are returned inside FilterDraftsResponse.Drafts.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Drafts
{
    [DataContract]
    public class OrderDraft
    {
        public OrderDraft(Guid id, Guid organizationId, Guid? lockedByUser, DeliveryOrderDraft order, Guid? terminalGroupId, DateTime createdAt)
        {
            Id = id;
            OrganizationId = organizationId;
            LockedByUser = lockedByUser;
            // Only the order is null-checked. A missing LockedByUser or TerminalGroupId is stored
            // as null, and the Guid fields accept Guid.Empty unchanged.
            Order = order ?? throw new ArgumentNullException(nameof(order));
            TerminalGroupId = terminalGroupId;
            CreatedAt = createdAt;
        }

        /// <summary>
        /// Идентификатор черновика.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }
        
        /// <summary>
        /// Id организации.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
        
        /// <summary>
        /// Идентификатор сотрудника, который зарезервировал заказ.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? LockedByUser { get; }
        
        /// <summary>
        /// Заказ.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DeliveryOrderDraft Order { get; }
        
        /// <summary>
        /// Идентификатор группы терминалов.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? TerminalGroupId { get; }
        
        /// <summary>
        /// Дата создания.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime CreatedAt { get; }
    }
}
