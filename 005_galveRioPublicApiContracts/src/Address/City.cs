/*
 * Immutable city record returned inside CitiesResponse. Only Name is null-checked; ClassifierId,
 * AdditionalInfo and ExternalRevision may be null and are marked optional for serialization.
 */
namespace galveRio.PublicApi.Contracts.Address
{
    using System;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    /// <summary>
    /// Город <see cref="CitiesResponse"/>
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class City
    {
        public City(Guid id, string name, long? externalRevision, bool isDeleted, string classifierId, string additionalInfo)
        {
            this.Id = id;
            // Name is the only reference argument that is validated, and null throws
            // ArgumentNullException, so no City is created. An empty string is accepted.
            this.Name = name ?? throw new ArgumentNullException(nameof(name));
            this.ExternalRevision = externalRevision;
            this.IsDeleted = isDeleted;
            this.ClassifierId = classifierId;
            this.AdditionalInfo = additionalInfo;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public string Name { get; }

        [DataMember(IsRequired = false)]
        public long? ExternalRevision { get; }

        /// <summary>
        /// Unlike the optional members around it, IsDeleted must be present when a City is
        /// deserialized.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsDeleted { get; }

        [DataMember(IsRequired = false)]
        public string ClassifierId { get; }

        [DataMember(IsRequired = false)]
        public string AdditionalInfo { get; }
    }
}
