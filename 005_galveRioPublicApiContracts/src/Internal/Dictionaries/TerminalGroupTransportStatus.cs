/*
 * Transport state of a terminal group, with Off as 0 and the default, then On and Sleep.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum TerminalGroupTransportStatus
	{
		[EnumMember]
		Off = 0,
		[EnumMember]
		On = 1,
		[EnumMember]
		Sleep = 2
	}
}
