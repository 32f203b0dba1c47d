/*
 * Lists order fulfilment modes, serialized by name; DeliveryByCourier is first, so it has value 0
 * and is the default.
 */
using System.Runtime.Serialization;

namespace galveRio.GeolocationService.Contracts.FrontPlugin.BraratroWebAllowedDeliveryRestrictions
{
    [DataContract]
    public enum OrderServiceType
    {
        [EnumMember]
        DeliveryByCourier,
        [EnumMember]
        DeliveryByClient,
        [EnumMember]
        Common,
    }
}
