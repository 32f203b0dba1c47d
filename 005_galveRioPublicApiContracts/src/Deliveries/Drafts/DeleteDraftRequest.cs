/*
 * Immutable request that identifies one draft by organization and order Guid; neither value is
 * validated, so Guid.Empty is kept as given.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Drafts
{
    [DataContract]
    public class DeleteDraftRequest: IByOrganization
    {
        public DeleteDraftRequest(Guid organizationId, Guid orderId)
        {
            OrganizationId = organizationId;
            OrderId = orderId;
        }
        
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
        
        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }
    }
}
