/*
 * Request for structure changes after StartRevision, narrowed by optional OrganizationIds, CrmIds,
 * DepartmentIds, ParentIds and ParentCrmIds filters. Only StartRevision is required. Each filter
 * array is stored without checks and may be null or empty, and StartRevision has no range check,
 * so negative values pass. Its members match GetOrganizationsLicenceHeadRequest one for one.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetOrganizationsStructureHeadRequest
    {
        public GetOrganizationsStructureHeadRequest(long startRevision, Guid[] organizationIds, string[] crmIds, Guid[] departmentIds, Guid[] parentIds, string[] parentCrmIds)
        {
            StartRevision = startRevision;
            OrganizationIds = organizationIds;
            CrmIds = crmIds;
            DepartmentIds = departmentIds;
            ParentIds = parentIds;
            ParentCrmIds = parentCrmIds;
        }

        [DataMember(IsRequired = true)]
        public long StartRevision { get; }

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
