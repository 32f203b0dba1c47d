#pragma warning disable 1591

namespace galveRio.PublicApi.Contracts.Organizations
{
	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Когда принимать оплату (настройка по доставке)
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum DeliveryOrderPaymentSettings
	{
		/// <summary>
		/// Когда заказ в пути
		/// </summary>
		[EnumMember]
		WhenOrderOnTheWay = 1,

		/// <summary>
		/// Когда заказ доставлен
		/// </summary>
		[EnumMember]
		WhenOrderClosed = 2
	}
}
