/*
 * Front queue kinds, written to JSON by name; FrontConsts maps each kind to the suffix of its
 * queue name.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.TransportService.Contracts
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum FrontQueue
	{
		[EnumMember]
		Old = 0,

		[EnumMember]
		Main = 1,

		[EnumMember]
		Dictionaries = 2,

		[EnumMember]
		Alive = 3,

		[EnumMember]
		Create = 4
	}
}
