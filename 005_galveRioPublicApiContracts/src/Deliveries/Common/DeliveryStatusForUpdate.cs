/*
 * Delivery status values accepted for updates, fixed at 6, 7 and 8; the default 0 is not a named
 * member.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
    [DataContract]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DeliveryStatusForUpdate
    {
        [EnumMember]
        Waiting = 6,

        [EnumMember]
        OnWay = 7,

        [EnumMember]
        Delivered = 8,
    }
}
