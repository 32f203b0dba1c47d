/*
 * Order creation outcome, sent in JSON by name; it matches CreationStatus for 0 to 2 and adds
 * RmqError as 3.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Internal.Orders
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum OrderCreationStatus
	{
		[EnumMember]
		Ok = 0,

		[EnumMember]
		InProgress = 1,

		[EnumMember]
		Error = 2,

		[EnumMember]
		RmqError = 3
	}
}
