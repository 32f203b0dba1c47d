/*
 * Request for the streets of one city within one organization. Both ids are required.
 * IncludeDeleted defaults to false and is omitted from serialized output when false because of
 * EmitDefaultValue = false.
 */
namespace galveRio.PublicApi.Contracts.Address
{
    using System;
    using System.Runtime.Serialization;
    using galveRio.PublicApi.Contracts.Common;
    using JetBrains.Annotations;

    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class StreetsByCityRequest : IByOrganization
    {
        public StreetsByCityRequest(Guid organizationId, Guid cityId, bool includeDeleted = false)
        {
            OrganizationId = organizationId;
            // Guid arguments are not checked, so Guid.Empty is accepted for both ids.
            CityId = cityId;
            IncludeDeleted = includeDeleted;
        }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid OrganizationId { get; }

        [DataMember(IsRequired = true)]
        [UsedImplicitly]
        public Guid CityId { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        [UsedImplicitly]
        public bool IncludeDeleted { get; }
    }
}
