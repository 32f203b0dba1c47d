/*
 * Holds a latitude and longitude pair as decimals, both marked required in the contract. The
 * constructor stores them without range checks, so values outside ±90 and ±180 are kept as given.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
    [DataContract]
    public class CoordinatesInfo
    {
        public CoordinatesInfo(
            decimal latitude,
            decimal longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        [DataMember(IsRequired = true)]
        public decimal Latitude { get; }

        [DataMember(IsRequired = true)]
        public decimal Longitude { get; }
    }
}
