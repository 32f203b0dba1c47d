/*
 * Exchange mode, written to JSON by name rather than number; its values are 0 and 1.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.TransportService.Contracts
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum ExchangeStrategy
	{
		[EnumMember]
		RmqInRmqOut = 0,

		[EnumMember]
		RmqInHttpOut = 1
	}
}
