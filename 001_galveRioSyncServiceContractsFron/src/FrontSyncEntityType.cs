/*
 * Serializable enum naming which entity kind, delivery orders or rides, a sync message concerns.
 */
using System.Runtime.Serialization;


namespace galveRio.SyncService.Contracts.Front
{
    [DataContract]
    public enum FrontSyncEntityType
    {
        [EnumMember]
        DeliveryOrders = 0,

        [EnumMember]
        Rides = 1
    }
}
