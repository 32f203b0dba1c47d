/*
 * Mobile delivery states numbered OnWay 0, Delivered 1 and New 2. These numbers differ from
 * DeliveryStatus, where OnWay is 3.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.MobileOrdersSync
{
    [DataContract]
    public enum MobileDeliveryStatus
    {
        [EnumMember]
        OnWay = 0,
        
        [EnumMember]
        Delivered = 1,
        
        [EnumMember]
        New = 2
    }
}
