/*
 * Latitude and longitude as doubles for a delivery point. The constructor does no range check, so
 * a value such as 200 is stored as given.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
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
