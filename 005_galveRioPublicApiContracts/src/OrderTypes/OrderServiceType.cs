namespace galveRio.PublicApi.Contracts.OrderTypes
{
	#pragma warning disable 1591

	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Тип обслуживания
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum OrderServiceType
	{
		/// <summary>
		/// Обычный для типа заказа
		/// </summary>
		[EnumMember]
		Common = 1,

		/// <summary>
		/// Доставка курьером
		/// </summary>
		[EnumMember]
		DeliveryByCourier = 2,

		/// <summary>
		/// Доставка самовывоз
		/// </summary>
		[EnumMember]
		DeliveryPickUp = 3
	}
}
