/*
 * Immutable delivery address. Its constructor rejects an address that is null, empty or
 * whitespace, and coordinates given for only one axis, so any instance it builds has an address
 * and has either both coordinates or neither.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.FrontPlugin
{
    [DataContract]
    public class DeliveryPoint
    {
        public DeliveryPoint(decimal? latitude, decimal? longitude, string address, string flat, string entrance, string floor)
        {
            if (string.IsNullOrWhiteSpace(address))
            {
                throw new ArgumentException("Address must be specified.", nameof(address));
            }
            // Coordinates come as a pair: (55.7, null) throws, while (null, null) passes, and both
            // are then left out of the serialized output.
            if (latitude.HasValue != longitude.HasValue)
            {
                throw new ArgumentException("Latitude and longitude must both be specified or both be null.");
            }
            Latitude = latitude;
            Longitude = longitude;
            Address = address;
            // Flat, entrance and floor are not checked and may be null or empty.
            Flat = flat;
            Entrance = entrance;
            Floor = floor;
        }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public decimal? Latitude { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public decimal? Longitude { get; }

        [DataMember(IsRequired = true)]
        public string Address { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Flat { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Entrance { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Floor { get; }
    }
}
