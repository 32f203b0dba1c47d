/*
 * Returns MaxRevision and the OrganizationIdInfo entries changed in the structure data. The
 * constructor rejects only a null array, so an empty ChangedOrganizations with any MaxRevision is
 * a valid instance.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetOrganizationsStructureHeadResponse
    {
        public GetOrganizationsStructureHeadResponse(long maxRevision, OrganizationIdInfo[] changedOrganizations)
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
