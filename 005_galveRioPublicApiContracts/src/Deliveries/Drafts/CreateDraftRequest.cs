/*
 * Request that carries a new draft order for an organization, with an optional terminal group.
 * SaveDraftRequest extends it, so these checks also run for saves.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Drafts
{
    [DataContract]
    public class CreateDraftRequest: IByOrganization
    {
        public CreateDraftRequest(Guid organizationId, DeliveryOrderDraft order, Guid? terminalGroupId)
        {
            OrganizationId = organizationId;
            // A null draft throws before TerminalGroupId is assigned, so no instance exists
            // without an order.
            Order = order ?? throw new ArgumentNullException(nameof(order));
            TerminalGroupId = terminalGroupId;
        }
        
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = true)]
        public DeliveryOrderDraft Order { get; }
        
        [DataMember(IsRequired = false)]
        public Guid? TerminalGroupId { get; }
    }
}
