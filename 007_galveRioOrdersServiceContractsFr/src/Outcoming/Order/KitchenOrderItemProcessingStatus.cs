/*
 * Processing states for a kitchen order item, ordered Idle, four numbered processing stages,
 * Processed, then Served; EnumMember exposes each name to data-contract serialization.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order {
    [DataContract]
    public enum KitchenOrderItemProcessingStatus {
        [EnumMember]
        Idle,
        [EnumMember] 
        Processing1,
        [EnumMember]
        Processing2,
        [EnumMember]
        Processing3,
        [EnumMember]
        Processing4,
        [EnumMember]
        Processed,
        [EnumMember]
        Served
    }
}
