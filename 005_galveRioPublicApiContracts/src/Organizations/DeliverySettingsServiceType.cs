namespace galveRio.PublicApi.Contracts.Organizations
{
	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Тип доставки
	/// </summary>
	[Serializable]
	[DataContract]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum DeliverySettingsServiceType
	{
		/// <summary>
		/// Только курьерская доставка
		/// </summary>
		[EnumMember]
		CourierOnly = 1,

		/// <summary>
		/// Только самовывоз
		/// </summary>
		[EnumMember]
		SelfServiceOnly = 2,

		/// <summary>
		/// Курьерская доставка и самовывоз
		/// </summary>
		[EnumMember]
		CourierAndSelfService = 3
	}
}
