/*
 * Organization kinds, Chain as 0 and Rms as 1, so Chain is the default value.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Internal.Common
{
	[DataContract]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OrganizationType
    {
        [EnumMember]
        Chain = 0,

        [EnumMember]
        Rms = 1
    }
}
