/*
 * Tells apart common orders and two delivery kinds. Common is 0, so an unset value reads as
 * Common.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Common
{
    [DataContract]
    public enum OrderServiceType
    {
        [EnumMember]
        Common = 0,

        [EnumMember]
        DeliveryByCourier = 1,

        [EnumMember]
        DeliveryByClient = 2
    }
}
