/*
 * Sort order for list requests; it starts at 1, so default(SortDirection) matches neither member.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Common
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum SortDirection
	{
		[EnumMember]
		Ascending = 1,

		[EnumMember]
		Descending = 2
	}
}
