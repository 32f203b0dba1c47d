/*
 * Enum with a single command. CreateOrder is implicitly 0, which is also the default.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    [DataContract]
    public enum CommandType
    {
        [EnumMember]
        CreateOrder,
    }
}
