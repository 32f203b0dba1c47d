/*
 * Log levels in rising order, from None at zero to Error at four.
 */
using System.Runtime.Serialization;

namespace galveRio.TransportService.Contracts
{
	[DataContract]
	public enum LogLevel
	{
		[EnumMember]
		None = 0,

		[EnumMember]
		Debug,

		[EnumMember]
		Info,

		[EnumMember]
		Warning,

		[EnumMember]
		Error
	}
}
