/*
 * Carries a PIN login request for one organization and exposes OrganizationId through
 * IByOrganization. Both members are required in the contract. The constructor throws
 * ArgumentNullException on a null PIN, but it does not check the organization Guid, so Guid.Empty
 * passes.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Mobile
{
    [DataContract]
    public class MobileLoginRequest : IByOrganization
    {
        public MobileLoginRequest(
            Guid organizationId,
            string pinCode)
        {
            OrganizationId = organizationId;
            PinCode = pinCode ?? throw new ArgumentNullException(nameof(pinCode));
        }
        
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
        
        [DataMember(IsRequired = true)]
        public string PinCode { get; }
    }
}
