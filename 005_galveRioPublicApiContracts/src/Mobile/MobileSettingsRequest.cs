/*
 * Requests mobile settings for a single organization. Its only member is the organization Guid,
 * which is required in the contract, exposed through IByOrganization and not checked against
 * Guid.Empty.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Mobile
{
    [DataContract]
    public class MobileSettingsRequest : IByOrganization
    {
        public MobileSettingsRequest(Guid organizationId)
        {
            OrganizationId = organizationId;
        }
        
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
    }
}
