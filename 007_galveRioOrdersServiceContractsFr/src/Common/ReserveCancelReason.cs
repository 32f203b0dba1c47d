/*
 * Lists reasons for cancelling a reservation. Only the first member is numbered, and the others
 * follow as 1 and 2.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Common
{
    [DataContract]
    public enum ReserveCancelReason
    {
        [EnumMember]
        ClientNotAppeared = 0,

        [EnumMember]
        ClientRefused,

        [EnumMember]
        Other,
    }
}
