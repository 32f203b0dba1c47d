/*
 * Kinds of organization data for log collection, numbered 0 to 11 without gaps: six Front kinds,
 * then back office, RMS server and chain kinds. JSON carries the names, so renaming a member
 * changes the wire format.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Commands.CollectOrganizationLogs
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum DataType
	{
		[EnumMember]
		FrontConfigs = 0,
		[EnumMember]
		FrontLogs = 1,
		[EnumMember]
		FrontEntities = 2,
		[EnumMember]
		FrontEventsAndTransactions = 3,
		[EnumMember]
		FrontPlugins = 4,
		[EnumMember]
		FrontSynchronization = 5,
		[EnumMember]
		BackOfficeLogs = 6,
		[EnumMember]
		BackOfficeConfigs = 7,
		[EnumMember]
		RmsServerLogs = 8,
		[EnumMember]
		ChainOfficeLogs = 9,
		[EnumMember]
		ChainOfficeConfigs = 10,
		[EnumMember]
		ChainServerLogs = 11,
	}
}
