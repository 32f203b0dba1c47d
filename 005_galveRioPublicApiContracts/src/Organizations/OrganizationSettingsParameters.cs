#pragma warning disable 1591

namespace galveRio.PublicApi.Contracts.Organizations
{
	using System;
	using System.Runtime.Serialization;
	using galveRio.Common.Contracts.Attributes;
	using Newtonsoft.Json.Converters;
	using Newtonsoft.Json;

	/// <summary>
	/// Параметры настроек организации
	/// </summary>
	[Serializable]
	[DataContract]
	[Flags]
	[JsonConverter(typeof(StringEnumConverter))]
	public enum OrganizationSettingsParameters : ulong
	{
		/// <summary>
		/// Each member is one bit of a ulong, so several parameters combine with bitwise OR, e.g.
		/// Name | Country = 0x60.
		/// </summary>
		[EnumMember]
		PricesVatInclusive = 0x1,

		[EnumMember]
		LoyaltyDiscountAffectsVat = 0x2,

		[EnumMember]
		Version = 0x04,

		[EnumMember]
		AddressFormatType = 0x08,

		/// <summary>
		/// Разрешать ли заказ без указанного имени клиента
		/// </summary> 
		[EnumMember]
		IsAnonymousGuestsAllowed = 0x10,

		/// <summary>
		/// Наименование организации
		/// </summary>
		[EnumMember]
		Name = 0x20,

		/// <summary>
		/// Страна
		/// </summary>
		[EnumMember]
		Country = 0x40,

		/// <summary>
		/// Адрес ресторана
		/// </summary>
		[EnumMember]
		RestaurantAddress = 0x80,

		/// <summary>
		/// Широта
		/// </summary>
		[EnumMember]
		Latitude = 0x100,

		/// <summary>
		/// Долгота
		/// </summary>
		[EnumMember]
		Longitude = 0x200,

		/// <summary>
		/// Use addressing system from UAE
		/// </summary>
		[EnumMember]
		UseUaeAddressingSystem = 0x400,

		/// <summary>
		/// Телефонный префикс для страны
		/// </summary>
		[EnumMember]
		CountryPhoneCode = 0x800,

		/// <summary>
		/// New parameters must take the next unused single bit and stay below the All mask or All
		/// will not cover them.
		/// </summary>
		[EnumMember]
		MarketingSourceRequiredInDelivery = 0x1000,

		[EnumMember]
		DefaultDeliveryCityId = 0x2000,

		[EnumMember]
		DeliveryCityIds = 0x4000,
	
		[EnumMember]
		DeliveryServiceType = 0x8000,

		[EnumMember]
		DefaultCallCenterPaymentTypeId = 0x10000,

		[EnumMember]
		OrderItemCommentEnabled = 0x20000,

		/// <summary>
		/// Hidden from documentation but still a bit inside All.
		/// </summary>
		[EnumMember]
		[HideFromDocumentation]
		AddressFormatTypeLicense = 0x40000,

		[EnumMember]
		IsConfirmationEnabled = 0x80000,

		[EnumMember]
		ConfirmAllowedIntervalInMinutes = 0x100000,

		[EnumMember]
		AddressLookup = 0x200000,

		[EnumMember]
		UseBusinessHoursAndMapping = 0x400000,

		[EnumMember]
		DeliveryOrderPaymentSettings = 0x800000,

		/// <summary>
		/// All = 0x0FFFFFF sets the 24 bits 0x1 through 0x800000, i.e. every member above.
		/// </summary>
		[EnumMember]
		[HideFromDocumentation]
		All = 0x0FFFFFF
	}
}
