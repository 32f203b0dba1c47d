/*
 * Requests the nomenclature of one organization. StartRevision is optional in the contract and
 * defaults to null in the constructor, so callers may leave it out. Guid.Empty for the
 * organization is not rejected.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Nomenclature
{
    [DataContract]
    public class NomenclatureRequest : IByOrganization
    {
        public NomenclatureRequest(
            Guid organizationId,
            long? startRevision = null)
        {
            OrganizationId = organizationId;
            StartRevision = startRevision;
        }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = false)]
        public long? StartRevision { get; }
    }
}
