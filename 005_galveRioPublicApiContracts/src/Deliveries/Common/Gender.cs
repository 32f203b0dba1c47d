/*
 * Gender values where NotSpecified holds 0, so an unset field defaults to it.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Common
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum Gender
	{
		[EnumMember]
		NotSpecified = 0,
		
		[EnumMember]
		Male = 1,
		
		[EnumMember]
		Female = 2,
	}
}
