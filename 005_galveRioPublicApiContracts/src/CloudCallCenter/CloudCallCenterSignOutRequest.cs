/*
 * Sign-out request for the cloud call center, identified only by the organization id. No session
 * id or user id is sent.
 */
namespace galveRio.PublicApi.Contracts.CloudCallCenter
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class CloudCallCenterSignOutRequest : IByOrganization
    {
        public CloudCallCenterSignOutRequest(Guid organizationId)
        {
            this.OrganizationId = organizationId;
        }

        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }
    }
}
