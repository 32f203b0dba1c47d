/*
 * Request for organization structure records filtered by OrganizationIds, CrmIds, DepartmentIds,
 * ParentIds and ParentCrmIds. All five are optional and assigned without checks, so null and empty
 * arrays both pass the constructor. It has the same members as GetOrganizationsLicenceRequest and
 * has no StartRevision.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetOrganizationsStructureRequest
    {
        public GetOrganizationsStructureRequest(Guid[] organizationIds, string[] crmIds, Guid[] departmentIds, Guid[] parentIds, string[] parentCrmIds)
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
