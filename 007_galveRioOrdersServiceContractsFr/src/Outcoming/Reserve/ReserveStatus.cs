/*
 * Reservation lifecycle states: New is 0, Started is 1 and Closed is 2, with New as the default.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Reserve
{
    [DataContract]
    public enum ReserveStatus
    {
        [EnumMember]
        New = 0,
        
        [EnumMember]
        Started,

        [EnumMember]
        Closed
    }
}
