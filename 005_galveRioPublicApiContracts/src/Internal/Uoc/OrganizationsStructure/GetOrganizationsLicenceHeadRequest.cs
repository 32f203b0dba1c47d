/*
 * Request for licence changes after StartRevision, narrowed by five optional filters:
 * OrganizationIds, CrmIds, DepartmentIds, ParentIds and ParentCrmIds. StartRevision is the only
 * required member. Every filter array is stored unchecked and may be null or empty, and
 * StartRevision itself is not range-checked, so negative values pass. The five filters match those
 * of GetOrganizationsLicenceRequest, with StartRevision added.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class GetOrganizationsLicenceHeadRequest
    {
        public GetOrganizationsLicenceHeadRequest(long startRevision, Guid[] organizationIds, string[] crmIds, Guid[] departmentIds, Guid[] parentIds, string[] parentCrmIds)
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
