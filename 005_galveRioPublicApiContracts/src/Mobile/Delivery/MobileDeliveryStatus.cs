/*
 * Lists the delivery states New, OnWay and Delivered with fixed values 0, 1 and 2.
 */
# pragma warning disable 1591

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	using System;
	using System.Runtime.Serialization;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;

	/// <summary>
	/// Статус доставки
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum MobileDeliveryStatus
	{
		/// <summary>
		/// In JSON this is written as "New", not 0.
		/// </summary>
		[EnumMember]
		New = 0,

		[EnumMember]
		OnWay = 1,

		[EnumMember]
		Delivered = 2
	}
}
