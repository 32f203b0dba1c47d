/*
 * Log collection format; OldFormat is 0, so it is the enum's default.
 */
using System.Runtime.Serialization;

namespace galveRio.CommandsService.Contracts.Front
{
	[DataContract]
	public enum LogsCollectType
	{
		[EnumMember]
		OldFormat = 0,
		[EnumMember]
		NewFormat = 1,
		[EnumMember]
		NewFormatWithAllFiles = 2
	}
}
