/*
 * Carries a delivery address as an immutable data-contract object. The constructor copies its
 * eleven arguments straight into get-only properties without checks, so any of them, including
 * RegionId, may be null. Every member is marked not required, so a payload may leave out any part
 * of the address.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Nomenclature;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
    [DataContract]
    public class Address
    {
        /// <summary>
        /// The arguments are positional and most of them are strings. A caller that swaps, say,
        /// street and home still compiles without error, so keep the argument order matched to the
        /// property assignments below.
        /// </summary>
        public Address(
            string city,
            string street,
            string home,
            string housing,
            string apartment,
            string entrance,
            string floor,
            string doorphone,
            string comment,
            Guid? regionId,
            string line1)
        {
            City = city;
            Street = street;
            Home = home;
            Housing = housing;
            Apartment = apartment;
            Entrance = entrance;
            Floor = floor;
            Doorphone = doorphone;
            Comment = comment;
            RegionId = regionId;
            Line1 = line1;
        }


        [DataMember(IsRequired = false)]
        public string City { get; }

        [DataMember(IsRequired = false)]
        public string Street { get; }
        
        [DataMember(IsRequired = false)]
        public string Home { get; }

        [DataMember(IsRequired = false)]
        public string Housing { get; }

        [DataMember(IsRequired = false)]
        public string Apartment { get; }

        [DataMember(IsRequired = false)]
        public string Entrance { get; }

        [DataMember(IsRequired = false)]
        public string Floor { get; }

        [DataMember(IsRequired = false)]
        public string Doorphone { get; }

        [DataMember(IsRequired = false)]
        public string Comment { get; }

        [DataMember(IsRequired = false)]
        public Guid? RegionId { get; }

        [DataMember(IsRequired = false)]
        public string Line1 { get; }
    }
}
