/*
 * Reply for a single draft lookup: the draft order together with its lock holder, owning
 * organization, optional terminal group and creation time. It carries the same data as an
 * OrderDraft except the draft id, but its constructor performs no null checks.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Drafts
{
    [DataContract]
    public class GetDraftResponse: IWithCorrelationId
    {
        public GetDraftResponse(
            Guid correlationId,
            DeliveryOrderDraft? order,
            Guid? lockedByUser,
            Guid organizationId,
            Guid? terminalGroupId,
            DateTime createdAt)
        {
            CorrelationId = correlationId;
            Order = order;
            LockedByUser = lockedByUser;
            OrganizationId = organizationId;
            TerminalGroupId = terminalGroupId;
            CreatedAt = createdAt;
        }
        
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }
        
        /// <summary>
        /// Unlike OrderDraft.Order, this can be null, because the constructor stores the value
        /// without a check.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DeliveryOrderDraft? Order { get; }
        
        [DataMember(IsRequired = true)]
        public Guid? LockedByUser { get; }
        
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
        
        [DataMember(IsRequired = false)]
        public Guid? TerminalGroupId { get; }
        
        [DataMember(IsRequired = true)]
        public DateTime CreatedAt { get; }
    }
}
