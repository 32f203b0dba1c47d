/*
 * Per-organization settings returned by the settings query, where every member except Id is
 * nullable and defaults to null. The constructor takes each value as an optional named argument
 * and assigns it unchanged, so unspecified settings stay null. All optional members set
 * EmitDefaultValue to false, so those left null are dropped from serialized output, and the
 * response carries just what was filled in. Name is the only member with a setter.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts.Attributes;
using galveRio.PublicApi.Contracts.AddressHints;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Organizations
{
    [DataContract]
    public class OrganizationSettings
    {
        /// <summary>
        /// Only id lacks a default. For example, new OrganizationSettings(id, name: "X") leaves
        /// every other property null, so serialization writes just Id and Name.
        /// </summary>
        public OrganizationSettings(
            Guid id, bool? pricesVatInclusive = null, bool? loyaltyDiscountAffectsVat = null, string version = null, AddressFormatType? addressFormatType = null,
            bool? isAnonymousGuestsAllowed = null,
            string name = null, string country = null, string restaurantAddress = null, decimal? latitude = null, decimal? longitude = null,
            bool? useUaeAddressingSystem = null, string countryPhoneCode = null, bool? marketingSourceRequiredInDelivery = null, Guid? defaultDeliveryCityId = null, Guid[] deliveryCityIds = null,
            DeliverySettingsServiceType? deliveryServiceType = null, DeliveryOrderPaymentSettings? deliveryOrderPaymentSettings = null,
            Guid? defaultCallCenterPaymentTypeId = null, bool? orderItemCommentEnabled = null, AddressFormatType? addressFormatTypeLicense = null,
            bool? isConfirmationEnabled = null, int? confirmAllowedIntervalInMinutes = null, AddressHintsServiceType[] addressLookup = null,
            bool? useBusinessHoursAndMapping = null, ExternalData[] externalData = null)
        {
            Id = id;
            // No argument is validated, and arrays are kept as the references passed in.
            PricesVatInclusive = pricesVatInclusive;
            LoyaltyDiscountAffectsVat = loyaltyDiscountAffectsVat;
            Version = version;
            AddressFormatType = addressFormatType;
            IsAnonymousGuestsAllowed = isAnonymousGuestsAllowed;
            Name = name;
            Country = country;
            RestaurantAddress = restaurantAddress;
            Latitude = latitude;
            Longitude = longitude;
            UseUaeAddressingSystem = useUaeAddressingSystem;
            CountryPhoneCode = countryPhoneCode;
            MarketingSourceRequiredInDelivery = marketingSourceRequiredInDelivery;
            DefaultDeliveryCityId = defaultDeliveryCityId;
            DeliveryCityIds = deliveryCityIds;
            DeliveryServiceType = deliveryServiceType;
            DeliveryOrderPaymentSettings = deliveryOrderPaymentSettings;
            DefaultCallCenterPaymentTypeId = defaultCallCenterPaymentTypeId;
            OrderItemCommentEnabled = orderItemCommentEnabled;
            AddressFormatTypeLicense = addressFormatTypeLicense;
            IsConfirmationEnabled = isConfirmationEnabled;
            ConfirmAllowedIntervalInMinutes = confirmAllowedIntervalInMinutes;
            AddressLookup = addressLookup;
            UseBusinessHoursAndMapping = useBusinessHoursAndMapping;
            ExternalData = externalData;
        }

        /// <summary>
        /// Id is the sole required member and, being a non-nullable Guid, is always written.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        /// <summary>
        /// EmitDefaultValue false suppresses only null here. A stored false is not the default of
        /// bool?, so PricesVatInclusive = false is still written, while null is omitted.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public bool? PricesVatInclusive { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public bool? LoyaltyDiscountAffectsVat { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Version { get; }

        /// <summary>
        /// Nullable here, unlike ExtendedOrganizationInfo.AddressFormatType, so an unset format is
        /// omitted rather than sent as an enum value.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public AddressFormatType? AddressFormatType { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public bool? IsAnonymousGuestsAllowed { get; }

        /// <summary>
        /// The one property with a public setter, so the name can be replaced after construction;
        /// all the others are fixed.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Country { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string RestaurantAddress { get; }

        /// <summary>
        /// Null coordinates are omitted, but 0 is a real value of decimal? and is written.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public decimal? Latitude { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public decimal? Longitude { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public bool? UseUaeAddressingSystem { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string CountryPhoneCode { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public bool? MarketingSourceRequiredInDelivery { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Guid? DefaultDeliveryCityId { get; }

        /// <summary>
        /// For arrays, only null is suppressed; an empty array is still written as an empty list.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Guid[] DeliveryCityIds { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DeliverySettingsServiceType? DeliveryServiceType { get; }

        /// <summary>
        /// Optional in both this class and ExtendedOrganizationInfo, where it is likewise nullable.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DeliveryOrderPaymentSettings? DeliveryOrderPaymentSettings { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Guid? DefaultCallCenterPaymentTypeId { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public bool? OrderItemCommentEnabled { get; }

        /// <summary>
        /// Uses the same enum as AddressFormatType above but is a separate value, taken from its
        /// own constructor argument. It is the only member here marked HideFromDocumentation.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false), HideFromDocumentation]
        public AddressFormatType? AddressFormatTypeLicense { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public bool? IsConfirmationEnabled { get; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public int? ConfirmAllowedIntervalInMinutes { get; }

        /// <summary>
        /// The same null-versus-empty rule as for DeliveryCityIds applies to this array.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public AddressHintsServiceType[] AddressLookup { get; }

        /// <summary>
        /// Has no counterpart in ExtendedOrganizationInfo and appears only in this settings form.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public bool? UseBusinessHoursAndMapping { get; }

        /// <summary>
        /// Null external data is omitted, matching OrganizationInfo.ExternalData.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public ExternalData[] ExternalData { get; }
    }
}
