/*
 * Collection state per terminal group; members take the implicit values 0, 1 and 2, so Collecting
 * is the default value.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Commands.CollectOrganizationLogs
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum TerminalGroupLogsStatus
	{
		[EnumMember]
		Collecting,
		[EnumMember]
		Success,
		[EnumMember]
		Timeout
	}
}
