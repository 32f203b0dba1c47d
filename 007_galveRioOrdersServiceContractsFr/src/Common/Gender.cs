/*
 * Gender for the data contract. NotSpecified is 0, so it is the enum's default value.
 */
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Common
{
    [DataContract]
    public enum Gender
    {
        [EnumMember]
        NotSpecified = 0,

        [EnumMember]
        Male = 1,

        [EnumMember]
        Female = 2
    }
}
