/*
 * Response holding one required OrganizationId Guid, stored without checks, so Guid.Empty is
 * accepted.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
    [DataContract]
    public class RegisterEmptyOrganizationResponse
    {
        public RegisterEmptyOrganizationResponse(Guid organizationId)
        {
            OrganizationId = organizationId;
        }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
    }
}
