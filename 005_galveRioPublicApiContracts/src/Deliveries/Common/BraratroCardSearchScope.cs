/*
 * Fields a card search can match on, numbered 0 to 5; Reserved holds 0, so an unset value maps to
 * it rather than to a real scope.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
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
        FindFaceId = 5,

    }
}
