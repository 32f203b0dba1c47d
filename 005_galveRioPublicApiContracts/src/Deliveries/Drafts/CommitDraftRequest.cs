/*
 * Immutable request for committing a draft. It names the organization, the draft order and an
 * optional terminal group, plus the settings to apply when the order is created. All values are
 * set once in the constructor and exposed as get-only properties for serialization.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Orders.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Drafts
{
    public class CommitDraftRequest: IByOrganization
    {
        public CommitDraftRequest(
            Guid organizationId,
            Guid? terminalGroupId,
            CreateOrderSettings createOrderSettings,
            Guid orderId)
        {
            OrganizationId = organizationId;
            TerminalGroupId = terminalGroupId;
            // Null settings throw ArgumentNullException here, so a constructed instance always has
            // CreateOrderSettings, even though the member is serialized as optional.
            CreateOrderSettings = createOrderSettings ?? throw new ArgumentNullException(nameof(createOrderSettings));
            OrderId = orderId;
        }
        
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
        
        [DataMember(IsRequired = false)]
        public Guid? TerminalGroupId { get; }
        
        [DataMember(IsRequired = false)]
        public CreateOrderSettings CreateOrderSettings { get; }
        
        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }
    }
}
