/*
 * Order list sort fields, numbered 1 to 7 with no zero member; JSON sends names, so spelling
 * matters more than numbering.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum OrderSortProperty
	{
		[EnumMember]
		Number = 1,
		
		[EnumMember]
		CompleteBefore = 2,
		
		[EnumMember]
		Sum = 3,
		
		[EnumMember]
		Customer = 4,
		
		[EnumMember]
		Courier = 5,
		
		[EnumMember]
		Status = 6,
		
		[EnumMember]
		OrderTypeName = 7
	}
}
