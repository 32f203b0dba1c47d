/*
 * Reply to an organization list query, echoing the correlation id. Each element of Organizations
 * is a concrete OrganizationInfo subclass, SimpleOrganizationInfo or ExtendedOrganizationInfo,
 * distinguished by the "responseType" mapping.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Organizations
{
    [DataContract]
    public class GetOrganizationsResponse : IWithCorrelationId
    {
        public GetOrganizationsResponse(Guid correlationId, OrganizationInfo[] organizations)
        {
            CorrelationId = correlationId;
            // Null throws; an empty array is allowed.
            Organizations = organizations ?? throw new ArgumentNullException(nameof(organizations));
        }
        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }
        [DataMember(IsRequired = true)]
        public OrganizationInfo[] Organizations { get; }
    }
}
