using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    /// <summary>
    /// Customer of a delivery order. Only the name is required.
    /// </summary>
    [DataContract]
    public sealed class Customer
    {
        /// <summary>
        /// A blacklist reason may be given while InBlacklist is false. Nothing ties the two
        /// together.
        /// </summary>
        public Customer(
            Guid id,
            [NotNull] string name,
            [CanBeNull] string surname,
            [CanBeNull] string comment,
            Gender gender,
            bool inBlacklist,
            [CanBeNull] string blacklistReason)
        {
            Id = id;
            // Only the name is checked. An empty string passes.
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Surname = surname;
            Comment = comment;
            // Gender is optional on the wire, so a missing value reads back as the enum's zero
            // value.
            Gender = gender;
            InBlacklist = inBlacklist;
            BlacklistReason = blacklistReason;
        }

        /// <summary>
        /// Идентификатор
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// Имя
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public string Name { get; }

        /// <summary>
        /// Фамилия
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public string Surname { get; }

        /// <summary>
        /// Комментарий
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public string Comment { get; }

        /// <summary>
        /// Пол
        /// </summary>
        [DataMember(IsRequired = false)]
        public Gender Gender { get; }

        /// <summary>
        /// Находится в чёрном списке
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool InBlacklist { get; }

        /// <summary>
        /// Причина нахождения в чёрном списке
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public string BlacklistReason { get; }
    }
}
