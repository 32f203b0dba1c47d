/*
 * Minimal reference to an organization: its Guid, CrmId and OrganizationType. It is the element
 * type of ChangedOrganizations in both the licence head response and the structure head response.
 * Only CrmId is null-checked.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Internal.Common;

namespace galveRio.PublicApi.Contracts.Internal.Uoc.OrganizationsStructure
{
    [DataContract]
    public class OrganizationIdInfo
    {
        public OrganizationIdInfo(Guid id, string crmId, OrganizationType type)
        {
            Id = id;
            CrmId = crmId ?? throw new ArgumentNullException(nameof(crmId));
            Type = type;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public string CrmId { get; }

        [DataMember(IsRequired = true)]
        public OrganizationType Type { get; }
    }
}
