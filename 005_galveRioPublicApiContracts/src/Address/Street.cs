namespace galveRio.PublicApi.Contracts.Address
{
    using System;
    using System.Runtime.Serialization;
    using JetBrains.Annotations;

    /// <summary>
    /// Улица.
    /// </summary>
    [DataContract]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class Street
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="id">Идентифкатор.</param>
        /// <param name="name">Название.</param>
        /// <param name="externalRevision">Метка изменений.</param>
        /// <param name="classifierId">Идентификатор в классификаторе.</param>
        /// <param name="isDeleted">Признак удаления.</param>
        public Street(Guid id, string name, long? externalRevision, string classifierId, bool isDeleted)
        {
            this.Id = id;
            // The name is required. The revision and classifier id are optional; note that this
            // parameter order differs from City and Region.
            this.Name = name ?? throw new ArgumentNullException(nameof(name));
            this.ExternalRevision = externalRevision;
            this.ClassifierId = classifierId;
            this.IsDeleted = isDeleted;
        }

        /// <summary>
        /// Идентифкатор.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Название.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Name { get; }

        /// <summary>
        /// Метка изменений.
        /// </summary>
        [DataMember(IsRequired = false)]
        public long? ExternalRevision { get; }

        /// <summary>
        /// Идентификатор в классификаторе.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string ClassifierId { get; }

        /// <summary>
        /// Признак удаления.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool IsDeleted { get; }
    }
}
