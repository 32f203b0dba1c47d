/*
 * Asks for an external menu mapping, selected by MappingCode, for one organization at a given
 * revision. MappingCode is required and null-checked in the constructor; the flag and the revision
 * are optional in the contract. Revision is a non-nullable long, unlike the nullable StartRevision
 * in NomenclatureRequest, so an omitted value reads as 0 rather than null.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class ExternalMenuMappingByRevisionRequest : IByOrganization
    {
        public ExternalMenuMappingByRevisionRequest(
            Guid organizationId,
            string mappingCode,
            bool returnAdditionalInfo,
            long revision)
        {
            OrganizationId = organizationId;
            MappingCode = mappingCode ?? throw new ArgumentNullException(nameof(mappingCode));
            ReturnAdditionalInfo = returnAdditionalInfo;
            Revision = revision;
        }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = true)]
        public string MappingCode { get; }

        [DataMember(IsRequired = false)]
        public bool ReturnAdditionalInfo { get; }

        [DataMember(IsRequired = false)]
        public long Revision { get; }
    }
}
