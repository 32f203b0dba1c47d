/*
 * Holds a delivery address in an order response. It combines a structured street with house,
 * building, flat, entrance, floor and doorphone parts, a postal index, a free-form Line1 and a
 * region. The constructor copies every argument unchanged and checks nothing for null, so even
 * Region, the only member marked required, can arrive null.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    [DataContract]
    public sealed class Address
    {
        public Address(Street street, string index, string house, string building, string flat, string entrance, string floor, string doorphone, Region region, string line1)
        {
            Street = street;
            Index = index;
            House = house;
            Building = building;
            Flat = flat;
            Entrance = entrance;
            Floor = floor;
            Doorphone = doorphone;
            Region = region;
            Line1 = line1;
        }

        [DataMember(IsRequired = false)]
        public Street Street { get; }

        [DataMember(IsRequired = false)]
        public string Index { get; }

        [DataMember(IsRequired = false)]
        public string House { get; }

        [DataMember(IsRequired = false)]
        public string Building { get; }

        [DataMember(IsRequired = false)]
        public string Flat { get; }

        [DataMember(IsRequired = false)]
        public string Entrance { get; }

        [DataMember(IsRequired = false)]
        public string Floor { get; }

        /// <summary>
        /// Unlike the other members, this property has a private setter, but nothing in the class
        /// assigns it after construction.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Doorphone { get; private set; }

        [DataMember(IsRequired = true)]
        public Region Region { get; }

        [DataMember(IsRequired = false)]
        public string Line1 { get; }
    }
}
