/*
 * Holds the address half of a delivery point. Every member is optional: the constructor stores
 * each value without checks, and with EmitDefaultValue = false any null string or null street id
 * is left out of serialized output.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions
{
    [DataContract]
    public class DeliveryAddress
    {
        /// <summary>
        /// Parameter order differs from property order: streetId comes before streetName here, so
        /// positional callers must pass the id second.
        /// </summary>
        public DeliveryAddress(
            string city,
            Guid? streetId,
            string streetName,
            string house,
            string building,
            string index,
            string addressLine1,
            string entrance)
        {
            City = city;
            StreetId = streetId;
            StreetName = streetName;
            House = house;
            Building = building;
            Index = index;
            AddressLine1 = addressLine1;
            Entrance = entrance;
        }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string City { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string StreetName { get; }

        /// <summary>
        /// Nullable so an address can name its street by text alone; a null id is omitted when
        /// serialized.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Guid? StreetId { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string House { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Building { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Index { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string AddressLine1 { get; }
        
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Entrance { get; }
    }
}
