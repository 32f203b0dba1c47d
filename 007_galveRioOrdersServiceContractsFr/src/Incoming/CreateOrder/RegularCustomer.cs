/*
 * Customer subtype for a known customer that implements ICustomer. Every field is optional, and
 * the constructor copies its arguments without any checks, so any string may be null.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public class RegularCustomer : Customer, ICustomer
    {
        public RegularCustomer(Guid? id, string name, string surname, string comment, DateTime? birthdate, string email, bool shouldReceivePromoActionsInfo, bool? shouldReceiveOrderStatusNotifications, Gender gender)
        {
            Id = id;
            Name = name;
            Surname = surname;
            Comment = comment;
            Birthdate = birthdate;
            Email = email;
            // The obsolete flag is still stored and serialized next to its replacement. The two
            // are independent, and neither one is derived from the other.
            ShouldReceivePromoActionsInfo = shouldReceivePromoActionsInfo;
            // Null is kept separate from false here, so "not stated" and "declined" stay
            // distinguishable.
            ShouldReceiveOrderStatusNotifications = shouldReceiveOrderStatusNotifications;
            Gender = gender;
        }
        
        [DataMember(IsRequired = false)]
        public Guid? Id { get; }

        [DataMember(IsRequired = false)]
        public string Name { get; }

        [DataMember(IsRequired = false)]
        public string Surname { get; }

        [DataMember(IsRequired = false)]
        public string Comment { get; }

        [DataMember(IsRequired = false)]
        public DateTime? Birthdate { get; }

        [DataMember(IsRequired = false)]
        public string Email { get; }

        /// <summary>
        /// Obsolete causes a compiler warning for code that reads this property. It stays a data
        /// member, so it still appears in serialized payloads.
        /// </summary>
        [Obsolete("Use ShouldReceiveOrderStatusNotifications.")]
        [DataMember(IsRequired = false)]
        public bool ShouldReceivePromoActionsInfo { get; }

        [DataMember(IsRequired = false)]
        public bool? ShouldReceiveOrderStatusNotifications { get; }

        /// <summary>
        /// Gender is not nullable, so an unset value holds the enum's default.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Gender Gender { get; }
    }
}
