/*
 * Pairs optional coordinates with an optional address for a delivery target; null parts are
 * omitted when serialized, and courier requests need at least one of them.
 */
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions
{
    [DataContract]
    public class DeliveryPoint
    {
        public DeliveryPoint(Coordinates coordinates, DeliveryAddress address)
        {
            Coordinates = coordinates;
            Address = address;
        }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Coordinates Coordinates { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DeliveryAddress Address { get; }
    }
}
