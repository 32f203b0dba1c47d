/*
 * Order creation outcome with Success as 0; OrderCreationStatus uses the same first three numbers
 * and adds RmqError.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    [DataContract]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CreationStatus
    {
        [EnumMember]
        Success = 0,

        [EnumMember]
        InProgress = 1,

        [EnumMember]
        Error = 2,
    }
}
