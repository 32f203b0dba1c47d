/*
 * Wraps the OrganizationCrmData records returned for a licence request. A null array is rejected
 * with ArgumentNullException, while an empty one is accepted.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetOrganizationsLicenceResponse
    {
        public GetOrganizationsLicenceResponse(OrganizationCrmData[] organizations)
        {
            this.Organizations = organizations ?? throw new ArgumentNullException(nameof(organizations));
        }

        [DataMember(IsRequired = true)]
        public OrganizationCrmData[] Organizations { get; }
    }
}
