/*
 * Lists an order's states with explicit values 0 to 3, so the stored numbers stay the same if the
 * members are reordered.
 */
namespace galveRio.PublicApi.Contracts.Orders.Common
{
	#pragma warning disable 1591

	using System;
	using System.Runtime.Serialization;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Статус заказа
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum OrderStatus
	{
		[EnumMember]
		New = 0,

		[EnumMember]
		Bill = 1,

		[EnumMember]
		Closed = 2,

		[EnumMember]
		Deleted = 3
	}
}
