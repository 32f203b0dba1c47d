/*
 * Request for cities across several organizations. The id array must be non-null. IncludeDeleted
 * defaults to false, and because it is marked EmitDefaultValue = false it is left out of
 * serialized output when false.
 */
namespace galveRio.PublicApi.Contracts.Address
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class CitiesRequest : IByMultipleOrganizations
    {
        public CitiesRequest(Guid[] organizationIds, bool includeDeleted = false)
        {
            // Only null is rejected; an empty array passes this check and is stored as given.
            this.OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
            this.IncludeDeleted = includeDeleted;
        }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid[] OrganizationIds { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        [UsedImplicitly]
        public bool IncludeDeleted { get; }
    }
}
