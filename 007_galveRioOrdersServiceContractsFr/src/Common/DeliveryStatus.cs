/*
 * Order delivery states with explicit values from Unconfirmed 0 to Cancelled 6.
 * UpdateDeliveryStatusRequest requires a delivery date only when the value is Delivered (4).
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Common
{
    [DataContract]
    public enum DeliveryStatus
    {
        [EnumMember]
        Unconfirmed = 0,
        
        [EnumMember]
        New = 1,
        
        [EnumMember]
        Waiting = 2,
        
        [EnumMember]
        OnWay = 3,
        
        [EnumMember]
        Delivered = 4,
        
        [EnumMember]
        Closed = 5,
        
        [EnumMember]
        Cancelled = 6
    }
}
