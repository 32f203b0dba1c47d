/*
 * Fields that draft lists can be sorted by, starting at 1, so 0 has no member.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Drafts
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum OrderDraftSortProperty
	{
		[EnumMember]
		CompleteBefore = 1,
		
		[EnumMember]
		Customer = 2,
	}
}
