/*
 * Request for the licence usage of one organization. Unlike the sign-in and sign-out requests, it
 * does not implement IByOrganization.
 */
namespace galveRio.PublicApi.Contracts.CloudCallCenter
{
    using System;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly]
    public class LicenceUsageRequest
    {
        public LicenceUsageRequest(Guid organizationId)
        {
            this.OrganizationId = organizationId;
        }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid OrganizationId { get; }
    }
}
