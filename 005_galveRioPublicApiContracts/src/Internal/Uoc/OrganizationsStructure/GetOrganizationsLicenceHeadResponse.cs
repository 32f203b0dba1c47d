/*
 * Reports a MaxRevision long together with the OrganizationIdInfo entries that changed. The array
 * must be non-null but may be empty. It has the same shape as
 * GetOrganizationsStructureHeadResponse.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetOrganizationsLicenceHeadResponse
    {
        public GetOrganizationsLicenceHeadResponse(long maxRevision, OrganizationIdInfo[] changedOrganizations)
        {
            MaxRevision = maxRevision;
            ChangedOrganizations = changedOrganizations ?? throw new ArgumentNullException(nameof(changedOrganizations));
        }

        [DataMember(IsRequired = true)]
        public long MaxRevision { get; }

        [DataMember(IsRequired = true)]
        public OrganizationIdInfo[] ChangedOrganizations { get; }
    }
}
