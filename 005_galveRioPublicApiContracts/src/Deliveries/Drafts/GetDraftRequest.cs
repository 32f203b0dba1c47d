/*
 * Immutable request for one draft, located by organization and order Guid; the delete and lock
 * requests use the same pair of identifiers.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Drafts
{
    [DataContract]
    public class GetDraftRequest: IByOrganization
    {
        public GetDraftRequest(Guid organizationId, Guid orderId)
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
