/*
 * Immutable latitude and longitude pair, set once by the constructor, that DeliveryZone holds as
 * its array of points.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions
{
    [DataContract]
    public class Coordinates
    {
        public Coordinates (double latitude, double longitude)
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
