/*
 * Distinguishes delivery, table and reserve orders with explicit values 0, 1 and 2, and the JSON
 * converter writes their names instead of the numbers.
 */
namespace galveRio.PublicApi.Contracts.Orders.Common
{
	#pragma warning disable 1591

	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Тип заказа
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum OrderType
	{
		[EnumMember]
		Delivery = 0,

		[EnumMember]
		Table = 1,

		[EnumMember]
		Reserve = 2
	}
}
