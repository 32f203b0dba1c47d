/*
 * Request setting one organization's IikowebAddress string by Guid. The address is null-checked
 * but not parsed, so an empty or malformed string still builds a request.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Uoc
{
    [DataContract]
    public class SetOrganizationIikowebAddressRequest
    {
        public SetOrganizationIikowebAddressRequest(Guid organizationId, string iikowebAddress)
        {
            OrganizationId = organizationId;
            IikowebAddress = iikowebAddress ?? throw new ArgumentNullException(nameof(iikowebAddress));
        }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = true)]
        public string IikowebAddress { get; }
    }
}
