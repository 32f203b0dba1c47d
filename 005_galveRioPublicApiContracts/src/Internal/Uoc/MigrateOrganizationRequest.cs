/*
 * Serializable request that names a single organization by its required Guid; the value is stored
 * unchecked, so Guid.Empty is accepted.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
    [DataContract]
    public class MigrateOrganizationRequest
    {
        public MigrateOrganizationRequest(Guid organizationId)
        {
            OrganizationId = organizationId;
        }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
    }
}
