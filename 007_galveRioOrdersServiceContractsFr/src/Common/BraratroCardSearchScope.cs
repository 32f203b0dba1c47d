/*
 * Enumerates the kinds of credential a card lookup can search by, with fixed integer values from 0
 * to 5.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Common
{
    [DataContract]
    public enum BraratroCardSearchScope
    {
        [EnumMember]
        Reserved = 0,

        [EnumMember]
        Phone = 1,

        [EnumMember]
        CardNumber = 2,

        [EnumMember]
        CardTrack = 3,

        [EnumMember]
        PaymentToken = 4,

        [EnumMember]
        FindFaceId = 5
    }
}
