/*
 * Request for the regions of several organizations. It holds only a required, non-null array of
 * organization ids.
 */
namespace galveRio.PublicApi.Contracts.Address
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class RegionsRequest : IByMultipleOrganizations
    {
        public RegionsRequest(Guid[] organizationIds)
        {
            // Only null throws; an empty array is stored as given.
            this.OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
        }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid[] OrganizationIds { get; }
    }
}
