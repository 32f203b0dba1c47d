/*
 * Holds a latitude and longitude pair, set once in the constructor and read-only afterwards; both
 * members are marked required in serialized data.
 */
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions
{
    [DataContract]
    public class Coordinates
    {
        public Coordinates(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        [DataMember(IsRequired = true)]
        public double Latitude { get; }

        [DataMember(IsRequired = true)]
        public double Longitude { get; }
    }
}
