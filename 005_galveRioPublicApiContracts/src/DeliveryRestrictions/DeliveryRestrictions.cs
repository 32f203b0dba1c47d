using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions
{
    /// <summary>
    /// Delivery settings of one organization: geocoding, default durations and sums, work time,
    /// zones and per terminal group conditions.
    /// </summary>
    [DataContract]
    public class DeliveryRestrictions
    {
        /// <summary>
        /// Only restrictions and deliveryZones are checked for null; pass empty arrays when none
        /// are configured.
        /// </summary>
        public DeliveryRestrictions(Guid organizationId,
                                    DeliveryGeocodeServiceType deliveryGeocodeServiceType,
                                    string deliveryRegionsMapUrl,
                                    long defaultDeliveryDurationInMinutes,
                                    long defaultSelfServiceDurationInMinutes,
                                    bool useSameDeliveryDuration,
                                    bool useSameMinSum,
                                    decimal? defaultMinSum,
                                    bool useSameWorkTimeInterval,
                                    int? defaultFrom,
                                    int? defaultTo,
                                    bool useSameRestrictionsOnAllWeek,
                                    DeliveryRestrictionItem[] restrictions,
                                    DeliveryZone[] deliveryZones,
                                    bool rejectOnGeocodingError,
                                    bool addDeliveryServiceCost,
                                    bool useSameDeliveryServiceProduct,
                                    Guid? defaultDeliveryServiceProductId,
                                    bool useExternalAssignationService,
                                    bool frontTrustsCallCenterCheck,
                                    string externalAssignationServiceUrl,
                                    bool requireExactAddressForGeocoding,
                                    DeliveryRestrictionsMode zonesMode,
                                    bool autoAssignExternalDeliveries, 
                                    ActionOnValidationRejection actionOnValidationRejection
            )
        {
            // Nullable defaults such as DefaultMinSum, DefaultFrom, DefaultTo and
            // DefaultDeliveryServiceProductId are stored as given, null included.
            OrganizationId = organizationId;
            DeliveryGeocodeServiceType = deliveryGeocodeServiceType;
            DeliveryRegionsMapUrl = deliveryRegionsMapUrl;
            DefaultDeliveryDurationInMinutes = defaultDeliveryDurationInMinutes;
            DefaultSelfServiceDurationInMinutes = defaultSelfServiceDurationInMinutes;
            UseSameDeliveryDuration = useSameDeliveryDuration;
            UseSameMinSum = useSameMinSum;
            DefaultMinSum = defaultMinSum;
            UseSameWorkTimeInterval = useSameWorkTimeInterval;
            DefaultFrom = defaultFrom;
            DefaultTo = defaultTo;
            UseSameRestrictionsOnAllWeek = useSameRestrictionsOnAllWeek;
            // Empty arrays are accepted here; only null throws.
            Restrictions = restrictions ?? throw new ArgumentNullException(nameof(restrictions));
            DeliveryZones = deliveryZones ?? throw new ArgumentNullException(nameof(deliveryZones));
            RejectOnGeocodingError = rejectOnGeocodingError;
            AddDeliveryServiceCost = addDeliveryServiceCost;
            UseSameDeliveryServiceProduct = useSameDeliveryServiceProduct;
            DefaultDeliveryServiceProductId = defaultDeliveryServiceProductId;
            UseExternalAssignationService = useExternalAssignationService;
            FrontTrustsCallCenterCheck = frontTrustsCallCenterCheck;
            ExternalAssignationServiceUrl = externalAssignationServiceUrl;
            RequireExactAddressForGeocoding = requireExactAddressForGeocoding;
            ZonesMode = zonesMode;
            ActionOnValidationRejection = actionOnValidationRejection;
            AutoAssignExternalDeliveries = autoAssignExternalDeliveries;
        }

        /// <summary>
        /// Id организации, которой данное описание относится
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid OrganizationId { get; }

        /// <summary>
        /// Вариант геокодинга
        /// </summary>
        [DataMember(IsRequired = true)]
        public DeliveryGeocodeServiceType DeliveryGeocodeServiceType { get; }

        /// <summary>
        /// Url персонального сервиса
        /// </summary>
        [DataMember(IsRequired = true)]
        public string DeliveryRegionsMapUrl { get; }

        /// <summary>
        /// Продолжительность доставки по умолчанию (в минутах)
        /// </summary>
        [DataMember(IsRequired = true)]
        public long DefaultDeliveryDurationInMinutes { get; }

        /// <summary>
        /// Продолжительность доставки самовывоза (в минутах)
        /// </summary>
        [DataMember(IsRequired = true)]
        public long DefaultSelfServiceDurationInMinutes { get; }

        /// <summary>
        /// Использовать одну продолжительность доставки для всех терминал-групп
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool UseSameDeliveryDuration { get; }

        /// <summary>
        /// Использовать одну минимальную сумму для всех терминал-групп
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool UseSameMinSum { get; }

        /// <summary>
        /// Минимальная сумма заказа по умолчанию
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal? DefaultMinSum { get; }

        /// <summary>
        /// Использовать одно рабочее время для всех терминал-групп
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool UseSameWorkTimeInterval { get; }

        /// <summary>
        /// Рабочее время по умолчанию
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? DefaultFrom { get; }

        /// <summary>
        /// Рабочее время по умолчанию
        /// </summary>
        [DataMember(IsRequired = true)]
        public int? DefaultTo { get; }

        /// <summary>
        /// Использовать одни условия на всю неделю
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool UseSameRestrictionsOnAllWeek { get; }

        /// <summary>
        /// Условия доставки по группам терминалов
        /// </summary>
        [DataMember(IsRequired = true)]
        public DeliveryRestrictionItem[] Restrictions { get; }

        /// <summary>
        /// Описание зон доставки
        /// </summary>
        [DataMember(IsRequired = true)]
        public DeliveryZone[] DeliveryZones { get; }

        /// <summary>
        /// Отказывать в случае, если не определился регион или зона доставки
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool RejectOnGeocodingError { get; }

        /// <summary>
        /// Добавлять ли в заказ сервисный продукт в случае доставки
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool AddDeliveryServiceCost { get; }

        /// <summary>
        /// Использовать один сервисный продукт доставки для всех зон доставки
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool UseSameDeliveryServiceProduct { get; }

        /// <summary>
        /// Сервисный продукт доставки по умолчанию
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid? DefaultDeliveryServiceProductId { get; }

        /// <summary>
        /// Use external delivery assigmentation service
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool UseExternalAssignationService { get; }

        /// <summary>
        /// Front trusts the check of the call center
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool FrontTrustsCallCenterCheck { get; }

        /// <summary>
        /// The url of the external delivery assigmentation service
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ExternalAssignationServiceUrl { get; }

        /// <summary>
        /// Если это поле равно false - новый геокодер не должен требовать точный адрес, 
        /// если же true - геокодер должен требовать точный адрес для определения координат
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool RequireExactAddressForGeocoding { get; }

        /// <summary>
        /// Тип проверки зоны доставки
        /// </summary>
        [DataMember(IsRequired = true)]
        public DeliveryRestrictionsMode ZonesMode { get; }

        /// <summary>
        /// Automatically assign external deliveries
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool AutoAssignExternalDeliveries { get; }

        /// <summary>
        /// Required member; it has no summary.
        /// </summary>
        [DataMember(IsRequired = true)]
        public ActionOnValidationRejection ActionOnValidationRejection { get; }
    }
}
