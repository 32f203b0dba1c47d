/*
 * Request for licence data filtered by any mix of OrganizationIds, CrmIds, DepartmentIds,
 * ParentIds and ParentCrmIds. Every filter is optional and stored as passed, so the constructor
 * accepts a request with all five null. It has the head request's filter set without
 * StartRevision.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetOrganizationsLicenceRequest
    {
        public GetOrganizationsLicenceRequest(Guid[] organizationIds, string[] crmIds, Guid[] departmentIds, Guid[] parentIds, string[] parentCrmIds)
        {
            OrganizationIds = organizationIds;
            CrmIds = crmIds;
            DepartmentIds = departmentIds;
            ParentIds = parentIds;
            ParentCrmIds = parentCrmIds;
        }

        [DataMember(IsRequired = false)]
        public Guid[] OrganizationIds { get; }

        [DataMember(IsRequired = false)]
        public string[] CrmIds { get; }

        [DataMember(IsRequired = false)]
        public Guid[] DepartmentIds { get; }

        [DataMember(IsRequired = false)]
        public Guid[] ParentIds { get; }

        [DataMember(IsRequired = false)]
        public string[] ParentCrmIds { get; }
    }
}
