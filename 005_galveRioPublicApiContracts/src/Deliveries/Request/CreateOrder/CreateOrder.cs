using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.Common.Contracts.Attributes;
using galveRio.PublicApi.Contracts.Deliveries.Common;
using Newtonsoft.Json;

namespace galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder
{
    /// <summary>
    /// Shared body of a delivery order and its draft form. Only Items is null-checked at
    /// construction; the other collections may arrive null.
    /// </summary>
    [DataContract]
    public class OrderBase
    {
        public OrderBase(OrderItem[] items, Combo[] combos, Payment[] payments, TipsPayment[] tips, string sourceKey,
            DiscountsInfo discountsInfo, BraratroCard5Info? braratroCard5Info, LoyaltyInfo? loyaltyInfo, Guid? orderTypeId,
            ChequeAdditionalInfo? chequeAdditionalInfo, ExternalData[]? externalData)
        {
            // A null item list fails at construction, so every instance carries an array, though
            // it may be empty.
            Items = items ?? throw new ArgumentNullException(nameof(items));
            Combos = combos;
            Payments = payments;
            Tips = tips;
            SourceKey = sourceKey;
            DiscountsInfo = discountsInfo;
            // An explicit loyaltyInfo wins. BraratroCard5Info is converted only when loyaltyInfo is
            // null, and the result stays null if both are null.
            var loyaltyInfoToUse = loyaltyInfo;
            if (loyaltyInfo == null)
                loyaltyInfoToUse = braratroCard5Info?.ConvertToLoyaltyInfo();
            LoyaltyInfo = loyaltyInfoToUse;
            OrderTypeId = orderTypeId;
            ChequeAdditionalInfo = chequeAdditionalInfo;
            ExternalData = externalData;
        }

        /// <summary>
        /// Блюда, которые входят в состав заказа. При регистрации заказа блюда записываются по цене, указанной в элементе Price. Если цена в запросе не указана, проверяется настройка UseProductPriceFromMenu:
        /// 1. Если UseProductPriceFromMenu = true, цена блюда берется из меню.
        /// 2. Если цена блюда в меню меняется и если UseProductPriceFromMenu = false, цена блюда в чеке не изменяется и ранее заказанное блюдо можно оплатить по «старой» цене.
        /// Если цена в запросе не указана и цена в меню не найдена, эта позиция не добавится в заказ, но добавится сообщение в элементы ответа Errors и Warnings.
        /// </summary>
        [DataMember(IsRequired = true)]
        public OrderItem[] Items { get; }

        /// <summary>
        /// Наборы блюд, которые входят в состав заказа. При регистрации заказа позиции в наборе записываются в чек по заданным ценам. Если цена в запросе не указана, добавится АСО. Если цена и АСО не указаны, цена взята не будет.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Combo[]? Combos { get; }

        /// <summary>
        /// Сведения об оплате этого заказа. Если заказ полностью или частично оплачивается деньгами при его размещении, в этом вызове можно указать информацию об этом платеже. Меньше информации будет передано в телеметрию.
        /// </summary>
        [DataMember(IsRequired = false)]
        [AllowedFromVersion(7, 1, 5, Type = typeof(LoyaltyCardPayment))]
        public Payment[]? Payments { get; }

        /// <summary>
        /// Сведения о чаевых.<br/>ВАЖНО. На данный момент TipsPayment содержит Payment как свойство, но не наследуется от него. Чтобы исправить это, необходимо провести миграцию и поддержать обратную совместимость.
        /// </summary>
        [DataMember(IsRequired = false)]
        public TipsPayment[]? Tips { get; }

        /// <summary>
        /// Уникальный идентификатор источника платежа из SourceKeys (обязательный параметр, если указан хотя бы один Payment).
        /// </summary>
        [DataMember(IsRequired = false)]
        public string? SourceKey { get; set; }

        /// <summary>
        /// Список доп. информации - скидки.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DiscountsInfo? DiscountsInfo { get; }

        /// <summary>
        /// Информация о бонусной программе. При этом необходимо, наверное, указать Payment LoyaltyCard.
        /// </summary>
        [DataMember(IsRequired = false)]
        public LoyaltyInfo? LoyaltyInfo { get; }

        /// <summary>
        /// Тип заказа.
        /// </summary>
        [DataMember(IsRequired = false)]
        public virtual Guid? OrderTypeId { get; }

        /// <summary>
        /// Информация о заказе, которую нужно добавить в кассовый или фискальный чек, клиентский чек, комментарии к заказу.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ChequeAdditionalInfo? ChequeAdditionalInfo { get; }

        /// <summary>
        /// Информация об источниках создания заказа
        /// </summary>
        [AllowedFromVersion(8, 0, 6)]
        [DataMember(IsRequired = false)]
        public ExternalData[]? ExternalData { get; }
    }

    /// <summary>
    /// Delivery order request. Exactly one of orderTypeId and orderServiceType must be given.
    /// </summary>
    [DataContract]
    public class Order : OrderBase
    {
        public Order(
            Guid? id,
            string? externalNumber,
            DateTime? completeBefore,
            OrderItem[] items,
            Combo[] combos,
            Payment[] payments,
            TipsPayment[] tips,
            string phone,
            Guid? orderTypeId,
            OrderServiceType? orderServiceType,
            DeliveryPoint deliveryPoint,
            string? comment,
            Guests? guests,
            Guid? marketingSourceId,
            DiscountsInfo? discountsInfo,
            Customer? customer,
            BraratroCard5Info? braratroCard5Info,
            LoyaltyInfo? loyaltyInfo,
            string? sourceKey,
            ChequeAdditionalInfo? chequeAdditionalInfo,
            Guid? operatorId,
            ExternalData[]? externalData,
            int? deliveryDuration,
            string? deliveryZone)
            : base(items, combos, payments, tips, sourceKey, discountsInfo, braratroCard5Info, loyaltyInfo, orderTypeId,
                chequeAdditionalInfo, externalData)
        {
            // Throws when both are missing or both are present, so a caller who moves from the old
            // OrderTypeId to OrderServiceType must stop sending the old one.
            if ((!orderTypeId.HasValue && !orderServiceType.HasValue) || (orderTypeId.HasValue && orderServiceType.HasValue))
                throw new ArgumentException("Only one of this fields required: orderTypeId or orderServiceType.");
            Id = id;
            ExternalNumber = externalNumber;
            CompleteBefore = completeBefore;
            // Phone must not be null. Its length limits come from the StringLength attribute,
            // which this constructor does not check.
            Phone = phone ?? throw new ArgumentNullException(nameof(phone));
            OrderServiceType = orderServiceType;
            DeliveryPoint = deliveryPoint;
            Comment = comment;
            Guests = guests;
            MarketingSourceId = marketingSourceId;
            Customer = customer;
            OperatorId = operatorId;
            DeliveryDuration = deliveryDuration;
            DeliveryZone = deliveryZone;
        }

        /// <summary>
        /// Id заказа. Рекомендуется указывать не во всех случаях
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? Id { get; set; }

        /// <summary>
        /// Внешний номер заказа. Используется для предотвращения дублирования заказов.
        /// </summary>
        [DataMember(IsRequired = false)]
        [StringLength(50)]
        [AllowedFromVersion(8, 0, 6)]
        public string? ExternalNumber { get; }

        /// <summary>
        /// Время, к которому нужно приготовить доставку.
        /// Время в запросе указывается в локальном времени ресторана.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? CompleteBefore { get; }

        /// <summary>
        /// Телефон клиента. Может содержать только плюс и/или цифры.
        /// </summary>
        [DataMember(IsRequired = true)]
        [StringLength(40, MinimumLength = 8)]
        public string Phone { get; set; }

        /// <summary>
        /// <para>Используй <see cref="OrderServiceType"/>, данное поле устарело.</para>
        /// Тип заказа.
        /// </summary>
        [DataMember(IsRequired = false)]
        public override Guid? OrderTypeId => base.OrderTypeId;

        /// <summary>
        /// Тип заказа.
        /// </summary>
        [AllowedFromVersion(7, 0, 3)]
        [DataMember(IsRequired = false)]
        public OrderServiceType? OrderServiceType { get; }

        /// <summary>
        /// Адрес доставки и/или самовывоза.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DeliveryPoint? DeliveryPoint { get; }

        /// <summary>
        /// Комментарий к заказу.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string? Comment { get; }

        /// <summary>
        /// Информация о заказчике.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Customer? Customer { get; }

        /// <summary>
        /// Информация о госте. Передается для накопления статистики по гостям.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guests? Guests { get; }

        /// <summary>
        /// Источник рекламы. Путь до него можно получить с помощью метода GetMarketingSources.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? MarketingSourceId { get;  }
        
        /// <summary>
        /// Id сотрудника, который создает заказ.
        /// </summary>
        [AllowedFromVersion(7, 6, 3)]
        [DataMember(IsRequired = false)]
        public Guid? OperatorId { get;  }

        /// <summary>
        /// Предполагаемое время нахождения гостя внутри зоны доставки
        /// </summary>
        [AllowedFromVersion(8, 8, 6)]
        [DataMember(IsRequired = false)]
        public int? DeliveryDuration { get;  }

        /// <summary>
        /// Зона доставки, внутри которой гость будет находиться
        /// </summary>
        [AllowedFromVersion(8, 8, 6)]
        [DataMember(IsRequired = false)]
        public string? DeliveryZone { get; }
    }

    /// <summary>
    /// Serialized polymorphically by the "type" discriminator: "Product" or "Compound". A new
    /// subtype needs its own KnownDerivedType entry.
    /// </summary>
    [DataContract]
    [KnownDerivedType(typeof(ProductOrderItem), "Product", "type")]
    [KnownDerivedType(typeof(CompoundOrderItem), "Compound", "type")]
    public abstract class OrderItem
    {
        /// <summary>
        /// No validation happens here. Amount's range limit comes only from the Range attribute.
        /// </summary>
        protected OrderItem(
            decimal amount, Guid? productSizeId, ComboItemInformation? comboInformation, string? comment)
        {
            Amount = amount;
            ProductSizeId = productSizeId;
            ComboInformation = comboInformation;
            Comment = comment;
        }

        /// <summary>
        /// Количество каждого блюда (рекомендуется отправлять с шагом 0,1 и выше).
        /// </summary>
        [DataMember(IsRequired = true)]
        [Range(0, 999.999)]
        public decimal Amount { get; }

        /// <summary>
        /// Размер блюда, которое указывается в запросе. Сведения о размере доступны в метаданных.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? ProductSizeId { get; }

        /// <summary>
        /// Комбо блюдо.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ComboItemInformation? ComboInformation { get; }

        /// <summary>
        /// Comment on the position, capped at 255 characters by the attribute.
        /// </summary>
        [DataMember(IsRequired = false)]
        [StringLength(255)]
        public string? Comment { get; }
    }

    /// <summary>
    /// Order position that refers to one menu product. Price stays nullable here, but
    /// DeliveryOrderDraft rejects a missing value.
    /// </summary>
    [DataContract]
    public sealed class ProductOrderItem : OrderItem
    {
        public ProductOrderItem(
            decimal amount, Guid? productSizeId, ComboItemInformation? comboInformation, string? comment,
            Guid productId, Modifier[]? modifiers, decimal? price, Guid? positionId)
            : base(amount, productSizeId, comboInformation, comment)
        {
            ProductId = productId;
            Modifiers = modifiers;
            Price = price;
            PositionId = positionId;
        }

        /// <summary>
        /// Идентификатор блюда в braratro.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid ProductId { get; }

        /// <summary>
        /// Модификаторы блюда. Идентификаторы можно взять из меню.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Modifier[]? Modifiers { get; }

        /// <summary>
        /// Цена блюда. Не указывать, если EstimatedProductPriceDeterminer в метаданных false или price_unit не установлен для блюда blocking.
        /// В противном случае, при создании заказа вернется ошибка с типом Error.
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal? Price { get; }

        /// <summary>
        /// Внешний идентификатор позиции (может использоваться для скидок, см. метод расчета скидок).
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? PositionId { get; }
    }

    /// <summary>
    /// Serialized polymorphically by "paymentTypeKind". TipsPayment reuses the same discriminator
    /// name with its own set of kinds.
    /// </summary>
    [DataContract]
    [KnownDerivedType(typeof(CashPayment), "Cash", "paymentTypeKind")]
    [KnownDerivedType(typeof(CardPayment), "Card", "paymentTypeKind")]
    [KnownDerivedType(typeof(BraratroCardPayment), "BraratroCard", "paymentTypeKind")]
    [KnownDerivedType(typeof(LoyaltyCardPayment), "LoyaltyCard", "paymentTypeKind")]
    [KnownDerivedType(typeof(ExternalPayment), "External", "paymentTypeKind")]
    public abstract class Payment
    {
        /// <summary>
        /// The constructor takes the values as given. Sum's range is enforced only through the
        /// Range attribute.
        /// </summary>
        protected Payment(
            decimal sum,
            Guid paymentTypeId,
            bool isProcessedExternally,
            PaymentAdditionalData? paymentAdditionalData,
            bool isFiscalizedExternally,
            bool isPrepay)
        {
            Sum = sum;
            PaymentTypeId = paymentTypeId;
            IsProcessedExternally = isProcessedExternally;
            PaymentAdditionalData = paymentAdditionalData;
            IsFiscalizedExternally = isFiscalizedExternally;
            IsPrepay = isPrepay;
        }

        /// <summary>
        /// Сумма оплаты.
        /// </summary>
        [DataMember(IsRequired = true)]
        [Range(0, 10000000000)]
        public decimal Sum { get; }

        /// <summary>
        /// Идентификатор типа оплаты. Как признак. Рекомендуется для бонусной карты LoyaltyInfo.PaymentTypeId.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid PaymentTypeId { get; }

        /// <summary>
        /// Признак внешней обработки оплаты.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool IsProcessedExternally { get; }

        /// <summary>
        /// Дополнительная информация о платеже.
        /// </summary>
        [DataMember(IsRequired = false)]
        public PaymentAdditionalData? PaymentAdditionalData { get; }

        /// <summary>
        /// Признак внешней фискализации платежа (чек печатать не требуется).
        /// </summary>
        [AllowedFromVersion(7, 6, 3)]
        [DataMember(IsRequired = false)]
        public bool IsFiscalizedExternally { get; }
        
        /// <summary>
        /// Marks the payment as a prepayment. It is accepted only from the API version named in the
        /// attribute.
        /// </summary>
        [AllowedFromVersion(8, 2, 6)]
        [DataMember(IsRequired = false)]
        public bool IsPrepay { get; }
    }

    /// <summary>
    /// Customer described by explicit fields. The constructor does no validation, so length limits
    /// rely on the attributes.
    /// </summary>
    [DataContract]
    public class RegularCustomer : Customer
    {
        public RegularCustomer(
            Guid? id,
            string? name,
            string? surname,
            string? comment,
            DateTime? birthdate,
            string? email,
            bool? shouldReceivePromoActionsInfo,
            bool? shouldReceiveOrderStatusNotifications,
            Gender gender)
        {
            Id = id;
            Name = name;
            Surname = surname;
            Comment = comment;
            Birthdate = birthdate;
            Email = email;
            ShouldReceivePromoActionsInfo = shouldReceivePromoActionsInfo;
            ShouldReceiveOrderStatusNotifications = shouldReceiveOrderStatusNotifications;
            Gender = gender;
        }

        /// <summary>
        /// Id гостя в braratro (данные будут переданы на сервер как есть). При добавлении гостя в заказ нужно, чтобы номера телефонов, указанные для гостя, не пересекались с номерами телефонов других гостей. Чтобы получать Id гостя, войдите в приложение и обратитесь к методу /api/1/guest (GET). Рекомендуется создавать на своей стороне таблицу соответствия номера телефона и guestID, и обращаться к кассовому серверу только при необходимости добавления гостя.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? Id { get; set; }

        /// <summary>
        /// Limited to 60 characters by the attribute.
        /// </summary>
        [DataMember(IsRequired = false)]
        [StringLength(60)]
        public string? Name { get; }

        /// <summary>
        /// Limited to 60 characters by the attribute.
        /// </summary>
        [DataMember(IsRequired = false)]
        [StringLength(60)]
        public string? Surname { get; }

        /// <summary>
        /// Комментарий к доставке, указывается для накопления информации о госте.
        /// </summary>
        [DataMember(IsRequired = false)]
        [StringLength(60)]
        public string? Comment { get; }

        /// <summary>
        /// Not validated; any date, or null, is accepted.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? Birthdate { get; }

        /// <summary>
        /// No format check is applied to the address.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string? Email { get; }

        /// <summary>
        /// <para>Признак согласия гостя на прием рассылки с рекламными акциями. Устаревшее поле, не нужно его использовать. Вместо него используйте следующее поле <see cref="ShouldReceiveOrderStatusNotifications"/>.</para>
        /// Признак согласия гостя на прием оповещения об акциях.
        /// </summary>
        [Obsolete("Use ShouldReceiveOrderStatusNotifications.")]
        [DataMember(IsRequired = false)]
        public bool? ShouldReceivePromoActionsInfo { get; }

        /// <summary>
        /// Признак согласия гостя на прием оповещений о статусе заказа
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool? ShouldReceiveOrderStatusNotifications { get; }
        
        /// <summary>
        /// Пол гостя
        /// </summary>
        [DataMember(IsRequired = false)]
        public Gender Gender { get; }
    }

    /// <summary>
    /// Discount of a given type. SelectivePositions holds the PositionId values of ProductOrderItem
    /// that the discount targets.
    /// </summary>
    [DataContract]
    public sealed class RmsDiscount : Discount
    {
        public RmsDiscount(Guid discountTypeId, decimal sum, Guid[] selectivePositions)
        {
            DiscountTypeId = discountTypeId;
            Sum = sum;
            SelectivePositions = selectivePositions;
        }

        /// <summary>
        /// Идентификатор типа скидки.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid DiscountTypeId { get; }

        /// <summary>
        /// Сумма скидки.
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal Sum { get; }

        /// <summary>
        /// Внешние идентификаторы позиций заказа, к которым применяется скидка.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid[] SelectivePositions { get; }
    }

    /// <summary>
    /// Street reference. Either ClassifierId, or Id together with Name, identifies the street. The
    /// constructor accepts any combination, including all null.
    /// </summary>
    [DataContract]
    public sealed class Street
    {
        public Street(string? classifierId, Guid? id, string? name, string? city)
        {
            ClassifierId = classifierId;
            Id = id;
            Name = name;
            City = city;
        }

        /// <summary>
        /// Идентификатор улицы в классификаторе адресов, нужно передавать либо идентификатор классификатора адресов, либо идентификатор улицы и его имя.
        /// </summary>
        [DataMember(IsRequired = false)]
        [StringLength(255)]
        public string? ClassifierId { get; }

        /// <summary>
        /// Идентификатор улицы.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? Id { get; }

        /// <summary>
        /// Название улицы.
        /// </summary>
        [DataMember(IsRequired = false)]
        [StringLength(60)]
        public string? Name { get; }

        /// <summary>
        /// Название города.
        /// </summary>
        [DataMember(IsRequired = false)]
        [StringLength(60)]
        public string? City { get; }
    }

    /// <summary>
    /// Tips carry TipsTypeId on top of the Payment fields. Only the Cash, Card and External kinds
    /// are registered for tips.
    /// </summary>
    [DataContract]
    [KnownDerivedType(typeof(CashTipsPayment), "Cash", "paymentTypeKind")]
    [KnownDerivedType(typeof(CardTipsPayment), "Card", "paymentTypeKind")]
    [KnownDerivedType(typeof(ExternalTipsPayment), "External", "paymentTypeKind")]
    public abstract class TipsPayment : Payment
    {
        /// <summary>
        /// All payment fields pass straight to Payment. Only TipsTypeId is added.
        /// </summary>
        public TipsPayment(decimal sum, Guid paymentTypeId, Guid tipsTypeId, bool isProcessedExternally, 
            PaymentAdditionalData? paymentAdditionalData, bool isFiscalizedExternally, bool isPrepay)
            : base(sum, paymentTypeId, isProcessedExternally, paymentAdditionalData, 
                isFiscalizedExternally, isPrepay)
        {
            TipsTypeId = tipsTypeId;
        }

        /// <summary>
        /// Идентификатор типа чаевых.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid TipsTypeId { get; }
    }
}
