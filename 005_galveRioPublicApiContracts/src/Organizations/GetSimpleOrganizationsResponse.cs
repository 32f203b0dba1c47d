/*
 * Organization list reply limited to the Simple form. Unlike GetOrganizationsResponse, its array
 * element type is SimpleOrganizationInfo, so no extended settings can appear.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Organizations
{
    [DataContract]
    public class GetSimpleOrganizationsResponse : IWithCorrelationId
    {
        public GetSimpleOrganizationsResponse(Guid correlationId, SimpleOrganizationInfo[] organizations)
        {
            CorrelationId = correlationId;
            // Null throws; an empty array passes, and individual elements are not checked.
            Organizations = organizations ?? throw new ArgumentNullException(nameof(organizations));
        }

        [DataMember(IsRequired = true)]
        public Guid CorrelationId { get; }
        [DataMember(IsRequired = true)]
        public SimpleOrganizationInfo[] Organizations { get; }
    }
}
