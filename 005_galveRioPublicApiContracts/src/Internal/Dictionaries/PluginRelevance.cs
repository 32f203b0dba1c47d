/*
 * Plugin relevance grades; NoInfo is 0, so an unset value reads as NoInfo, followed by Latest
 * through Old.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum PluginRelevance
	{
		[EnumMember]
		NoInfo = 0,
		[EnumMember]
		Latest = 1,
		[EnumMember]
		Average = 2,
		[EnumMember]
		Old = 3
	}
}
