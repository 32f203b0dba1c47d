/*
 * Two address hint service kinds, written to JSON by name; numbering starts at 1, so 0 has no
 * member.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.AddressHints
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum AddressHintsServiceType
	{
		[EnumMember]
		DaData = 1,

		[EnumMember]
		GetAddress = 2
	}
}
