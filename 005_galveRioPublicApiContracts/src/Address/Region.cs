/*
 * Immutable region record returned in RegionsResponse. It has the same Id, Name, ExternalRevision
 * and IsDeleted members as City, but no classifier id or extra info.
 */
namespace galveRio.PublicApi.Contracts.Address
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Регион <see cref="RegionsResponse"/>
    /// </summary>
    [DataContract]
    public class Region
    {
        public Region(Guid id, string name, long? externalRevision, bool isDeleted)
        {
            this.Id = id;
            // Null names are rejected; an empty string is accepted.
            this.Name = name ?? throw new ArgumentNullException(nameof(name));
            this.ExternalRevision = externalRevision;
            this.IsDeleted = isDeleted;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public string Name { get; }

        /// <summary>
        /// Nullable, so a region without a revision value is still valid.
        /// </summary>
        [DataMember(IsRequired = false)]
        public long? ExternalRevision { get; }

        [DataMember(IsRequired = true)]
        public bool IsDeleted { get; }
    }
}
