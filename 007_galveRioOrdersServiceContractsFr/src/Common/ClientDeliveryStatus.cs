/*
 * Lists the delivery stages an order moves through for the client, ending at delivered, closed or
 * cancelled.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Common
{
    [DataContract]
    public enum ClientDeliveryStatus
    {
        /// <summary>
        /// Numbering starts at 1, so an unset field holding the default 0 matches no named member.
        /// </summary>
        [EnumMember]
        Unconfirmed = 1,

        [EnumMember]
        WaitCooking = 2,

        [EnumMember]
        ReadyForCooking = 3,

        [EnumMember]
        CookingStarted = 4,

        [EnumMember]
        CookingCompleted = 5,

        [EnumMember]
        Waiting = 6,

        [EnumMember]
        OnWay = 7,

        [EnumMember]
        Delivered = 8,

        [EnumMember]
        Closed = 9,

        [EnumMember]
        Cancelled = 10
    }
}
