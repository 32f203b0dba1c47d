/*
 * Immutable data-contract latitude and longitude pair stored as doubles.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    [DataContract]
    public class Coordinates
    {
        /// <summary>
        /// Values are stored without range checks, so latitudes outside ±90 or longitudes outside
        /// ±180 are kept as given.
        /// </summary>
        public Coordinates(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        /// <summary>
        /// Широта
        /// </summary>
        [DataMember(IsRequired = true)]
        public double Latitude { get; }

        /// <summary>
        /// Долгота
        /// </summary>
        [DataMember(IsRequired = true)]
        public double Longitude { get; }
    }
}
