/*
 * Processing stages for a kitchen order item, from idle through four numbered processing steps to
 * processed and served, with fixed values 0 to 6.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.KitchenOrder
{
    [DataContract]
    public enum KitchenOrderItemProcessingStatus
    {
        [EnumMember]
        Idle = 0,

        [EnumMember]
        Processing1 = 1,

        [EnumMember]
        Processing2 = 2,

        [EnumMember]
        Processing3 = 3,

        [EnumMember]
        Processing4 = 4,
        
        [EnumMember]
        Processed = 5,

        [EnumMember]
        Served = 6
    }
}
