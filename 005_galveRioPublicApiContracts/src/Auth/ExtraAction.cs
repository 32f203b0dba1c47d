/*
 * One extra action value, 1; without StringEnumConverter, Json.NET writes it as a number.
 */
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Auth
{
	[DataContract]
	public enum ExtraAction
	{
		[EnumMember]
		AutoCreateStreets = 1,
	}
}
