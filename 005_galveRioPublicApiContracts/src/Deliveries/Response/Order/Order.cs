/*
 * Delivery order contract for the public API: an OrderBase extended with the customer, address,
 * status, courier, timestamps and the other delivery members. The constructor hands its first
 * seventeen arguments to OrderBase and stores each remaining one in its property, so the object is
 * built in one call and most members are read-only afterwards. WhenReceivedByApi,
 * WhenReceivedFromFront and ExternalCourierService also have setters and can be filled in later.
 * Members marked EmitDefaultValue false are left out of the serialized output while they hold
 * their type's default value.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.PublicApi.Contracts.Deliveries.Common;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Заказ доставки: the order with the delivery members that the light order shows, plus its
    /// marketing source, comment and operator.
    /// </summary>
    [DataContract]
    public class Order : OrderBase
    {
        /// <summary>
        /// Besides the OrderBase checks, only the phone is checked for null.
        /// </summary>
        public Order(
            decimal sum,
            int number,
            string sourceKey,
            DateTime? whenBillPrinted,
            DateTime? whenClosed,
            Conception conception,
            GuestsInfo guestsInfo,
            OrderItem[] items,
            OrderCombo[] combos,
            PaymentItem[] payments,
            TipsPaymentItem[] tips,
            DiscountItem[] discounts,
            OrderType orderType,
            Guid terminalGroupId,
            decimal? processedPaymentsSum,
            LoyaltyInfo loyaltyInfo,
            ExternalData[] externalData,
            Customer customer,
            string phone,
            DeliveryPoint deliveryPoint,
            DeliveryStatus status,
            CancelInfo cancelInfo,
            CourierInfo courierInfo,
            DateTime completeBefore,
            DateTime whenCreated,
            DateTime? whenConfirmed,
            DateTime? whenPrinted,
            DateTime? whenCookingCompleted,
            DateTime? whenSended,
            DateTime? whenDelivered,
            Problem problem,
            Employee @operator,
            MarketingSource marketingSource,
            long? deliveryDuration,
            int? indexInCourierRoute,
            DateTime cookingStartTime,
            bool isDeleted,
            DateTime? whenReceivedByApi,
            DateTime? whenReceivedFromFront,
            string comment,
            ExternalCourierService externalCourierService,
            Guid? lockedByUser) : base(sum, number, sourceKey, whenBillPrinted, whenClosed, conception, guestsInfo, items, combos, payments, tips, discounts, orderType, terminalGroupId, processedPaymentsSum, loyaltyInfo, externalData)
        {
            Customer = customer;
            // OrderBase's checks run first, in the base call; then phone is the only argument
            // checked here. Null throws ArgumentNullException, but an empty string passes, and
            // every other reference argument may be null.
            Phone = phone ?? throw new ArgumentNullException(nameof(phone));
            DeliveryPoint = deliveryPoint;
            Status = status;
            CancelInfo = cancelInfo;
            CourierInfo = courierInfo;
            CompleteBefore = completeBefore;
            WhenCreated = whenCreated;
            WhenConfirmed = whenConfirmed;
            WhenPrinted = whenPrinted;
            WhenCookingCompleted = whenCookingCompleted;
            WhenSended = whenSended;
            WhenDelivered = whenDelivered;
            Problem = problem;
            // The @ escapes the C# keyword; the member itself is named Operator.
            Operator = @operator;
            MarketingSource = marketingSource;
            DeliveryDuration = deliveryDuration;
            IndexInCourierRoute = indexInCourierRoute;
            CookingStartTime = cookingStartTime;
            // A bool is stored into the bool? property, so IsDeleted is never null after
            // construction, and because false is not null it is always serialized despite
            // EmitDefaultValue false.
            IsDeleted = isDeleted;
            WhenReceivedByApi = whenReceivedByApi;
            WhenReceivedFromFront = whenReceivedFromFront;
            Comment = comment;
            ExternalCourierService = externalCourierService;
            LockedByUser = lockedByUser;
        }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Customer Customer { get; }
        /// <summary>
        /// Required on the wire and non-null from the constructor, so every order built here
        /// carries a phone.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Phone { get; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DeliveryPoint DeliveryPoint { get; }
        /// <summary>
        /// In JSON the enum's StringEnumConverter writes the member name, e.g. OnWay rather than 7.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DeliveryStatus Status { get; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public CancelInfo CancelInfo { get; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public CourierInfo CourierInfo { get; }
        /// <summary>
        /// CompleteBefore, WhenCreated and CookingStartTime are non-nullable and required, so they
        /// are always written; a default argument goes out as DateTime.MinValue.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime CompleteBefore { get; }
        [DataMember(IsRequired = true)]
        public DateTime WhenCreated { get; }
        /// <summary>
        /// Each nullable timestamp is omitted from the output while null.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime? WhenConfirmed { get; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime? WhenPrinted { get; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime? WhenCookingCompleted { get; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime? WhenSended { get; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime? WhenDelivered { get; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Problem Problem { get; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Employee Operator { get; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public MarketingSource MarketingSource { get; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public long? DeliveryDuration { get; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public int? IndexInCourierRoute { get; }
        [DataMember(IsRequired = true)]
        public DateTime CookingStartTime { get; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public bool? IsDeleted { get; }
        /// <summary>
        /// WhenReceivedByApi and WhenReceivedFromFront have public setters, unlike their
        /// neighbours, so they can change after the constructor has run.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime? WhenReceivedByApi { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime? WhenReceivedFromFront { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public string Comment { get; }
        /// <summary>
        /// Settable after construction like the two receive timestamps, and the only member here
        /// that carries AllowedFromVersion.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        [AllowedFromVersion(7, 7, 7)]
        public ExternalCourierService ExternalCourierService { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public Guid? LockedByUser { get; }
    }
}
