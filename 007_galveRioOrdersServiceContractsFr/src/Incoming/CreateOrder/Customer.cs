using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    /// <summary>
    /// Customer details. All fields are optional; a null Id leaves the customer unidentified by id.
    /// </summary>
    [DataContract]
    public class Customer
    {
        public Customer(Guid? id, [CanBeNull] string name, [CanBeNull] string surname, [CanBeNull] string comment, DateTime? birthdate,
            [CanBeNull] string email, bool shouldReceivePromoActionsInfo, Gender gender)
        {
            Id = id;
            Name = name;
            Surname = surname;
            Comment = comment;
            Birthdate = birthdate;
            Email = email;
            ShouldReceivePromoActionsInfo = shouldReceivePromoActionsInfo;
            Gender = gender;
        }

        [DataMember(IsRequired = false)]
        public Guid? Id { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Name { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Surname { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Comment { get; }

        [DataMember(IsRequired = false)]
        public DateTime? Birthdate { get; }

        [CanBeNull]
        [DataMember(IsRequired = false)]
        public string Email { get; }

        /// <summary>
        /// Optional on the wire, so an absent value reads as false.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool ShouldReceivePromoActionsInfo { get; }

        /// <summary>
        /// Optional on the wire, so an absent value reads as NotSpecified, the zero member.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Gender Gender { get; }
    }
}
