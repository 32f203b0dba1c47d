/*
 * Detailed organization description, the "Extended" form of OrganizationInfo. Id, name, code and
 * external data go to the base constructor, and this class adds location, currency, delivery,
 * addressing and confirmation settings. Every value is fixed at construction. Only version is
 * null-checked, so the other reference members may be null even where their data member is
 * required.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.AddressHints;

namespace galveRio.PublicApi.Contracts.Organizations
{
	[DataContract]
	public class ExtendedOrganizationInfo : OrganizationInfo
	{
		/// <summary>
		/// Arguments are assigned one-to-one to properties of the same name. No ranges are checked,
		/// so any decimal is accepted for latitude and longitude.
		/// </summary>
		public ExtendedOrganizationInfo(Guid id, string name, string country, string restaurantAddress, decimal latitude,
			decimal longitude, bool useUaeAddressingSystem, string version, string currencyIsoName,
			decimal? currencyMinimumDenomination, string countryPhoneCode, bool? marketingSourceRequiredInDelivery,
			Guid? defaultDeliveryCityId, Guid[] deliveryCityIds, DeliverySettingsServiceType? deliveryServiceType, DeliveryOrderPaymentSettings? deliveryOrderPaymentSettings,
			Guid? defaultCallCenterPaymentTypeId, bool? orderItemCommentEnabled, string inn,
			AddressFormatType addressFormatType, bool? isConfirmationEnabled, int? confirmAllowedIntervalInMinutes,
			bool isCloud, bool isAnonymousGuestsAllowed, AddressHintsServiceType[] addressLookup, string code,
            Common.ExternalData[] externalData)
            : base(id, name, code, externalData)
        {
			Country = country;
			RestaurantAddress = restaurantAddress;
			Latitude = latitude;
			Longitude = longitude;
			UseUaeAddressingSystem = useUaeAddressingSystem;
			// The only argument that throws on null; an empty string still passes.
			Version = version ?? throw new ArgumentNullException(nameof(version));
			CurrencyIsoName = currencyIsoName;
			CurrencyMinimumDenomination = currencyMinimumDenomination;
			CountryPhoneCode = countryPhoneCode;
			MarketingSourceRequiredInDelivery = marketingSourceRequiredInDelivery;
			DefaultDeliveryCityId = defaultDeliveryCityId;
			DeliveryCityIds = deliveryCityIds;
			DeliveryServiceType = deliveryServiceType;
            DeliveryOrderPaymentSettings = deliveryOrderPaymentSettings;
            DefaultCallCenterPaymentTypeId = defaultCallCenterPaymentTypeId;
			OrderItemCommentEnabled = orderItemCommentEnabled;
			Inn = inn;
			AddressFormatType = addressFormatType;
			IsConfirmationEnabled = isConfirmationEnabled;
			ConfirmAllowedIntervalInMinutes = confirmAllowedIntervalInMinutes;
			IsCloud = isCloud;
			IsAnonymousGuestsAllowed = isAnonymousGuestsAllowed;
			AddressLookup = addressLookup;
		}

		[DataMember(IsRequired = true)]
		public string Country { get; }
		[DataMember(IsRequired = true)]
		public string RestaurantAddress { get; }
		[DataMember(IsRequired = true)]
		public decimal Latitude { get; }
		[DataMember(IsRequired = true)]
		public decimal Longitude { get; }
		[DataMember(IsRequired = true)]
		public bool UseUaeAddressingSystem { get; }
		[DataMember(IsRequired = true)]
		public string Version { get; }
		[DataMember(IsRequired = true)]
		public string CurrencyIsoName { get; }
		/// <summary>
		/// For nullable members marked IsRequired, the member must appear in serialized data, but
		/// its value may be null.
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal? CurrencyMinimumDenomination { get; }
		[DataMember(IsRequired = true)]
		public string CountryPhoneCode { get; }
		[DataMember(IsRequired = true)]
		public bool? MarketingSourceRequiredInDelivery { get; }
		[DataMember(IsRequired = true)]
		public Guid? DefaultDeliveryCityId { get; }
		/// <summary>
		/// deliveryCityIds is stored without a check, so this may be null or empty.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] DeliveryCityIds { get; }
		[DataMember(IsRequired = true)]
		public DeliverySettingsServiceType? DeliveryServiceType { get; }
		/// <summary>
		/// One of two optional members here, with IsAnonymousGuestsAllowed; the rest of this
		/// class's members are required.
		/// </summary>
		[DataMember(IsRequired = false)]
        public DeliveryOrderPaymentSettings? DeliveryOrderPaymentSettings { get; }
		[DataMember(IsRequired = true)]
		public Guid? DefaultCallCenterPaymentTypeId { get; }
		[DataMember(IsRequired = true)]
		public bool? OrderItemCommentEnabled { get; }
		[DataMember(IsRequired = true)]
		public string Inn { get; }
		/// <summary>
		/// Non-nullable here, whereas OrganizationSettings exposes the same setting as nullable.
		/// </summary>
		[DataMember(IsRequired = true)]
		public AddressFormatType AddressFormatType { get; }
		[DataMember(IsRequired = true)]
		public bool? IsConfirmationEnabled { get; }
		[DataMember(IsRequired = true)]
		public int? ConfirmAllowedIntervalInMinutes { get; }
		[DataMember(IsRequired = true)]
		public bool IsCloud { get; }
		/// <summary>
		/// Optional in serialized data, yet a plain bool, so the property always holds true or
		/// false.
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool IsAnonymousGuestsAllowed { get; }
		/// <summary>
		/// Stored unchecked and may be null or empty.
		/// </summary>
		[DataMember(IsRequired = true)]
		public AddressHintsServiceType[] AddressLookup { get; }
	}
}
