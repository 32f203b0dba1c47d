/*
 * Extends the shared order update with delivery data: delivery ids, customer and phone, delivery
 * point and statuses, courier and cancellation info, a full set of lifecycle times, operator,
 * marketing source, route position, tips and the ids an order was moved from or to. The
 * constructor hands twenty shared fields to UpdateOrderBaseRequest and then stores the rest. As a
 * result, the base null checks on guests, items and terminal group fire before the phone check
 * here. Parameters from tips onward are optional and default to null.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;
using galveRio.OrdersService.Contracts.Front.Outcoming.Common;
using galveRio.OrdersService.Contracts.Front.Outcoming.Order;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public class UpdateOrderRequest: UpdateOrderBaseRequest
    {
        /// <summary>
        /// Positional order matters here: whenBillPrinted and whenClosed go to the base, while the
        /// other lifecycle times stay on this class.
        /// </summary>
        public UpdateOrderRequest(
            Guid id,
            Guid deliveryId,
            Guid? parentDeliveryId,
            Order.Customer customer,
            string phone,
            string phoneExtension,
            DeliveryPoint deliveryPoint,
            decimal sum,
            int number,
            string sourceKey,
            OrderStatus status,
            DeliveryStatus deliveryStatus,
            CancelInfo cancelInfo,
            CourierInfo courierInfo,
            DateTime completeBefore,
            DateTime whenCreated,
            DateTime? whenConfirmed,
            DateTime? whenPrinted,
            DateTime? whenCookingCompleted,
            DateTime? whenBillPrinted,
            DateTime? whenSended,
            DateTime? whenDelivered,
            DateTime? whenClosed,
            string comment,
            Problem problem,
            Employee @operator,
            Conception conception,
            MarketingSource marketingSource,
            long? durationInMinutes,
            GuestsInfo guests,
            OrderItem[] items,
            OrderCombo[] combos,
            PaymentItem[] payments,
            DiscountItem[] discounts,
            OrderType orderType,
            int? indexInCourierRoute,
            long timestamp,
            int frontRevision,
            TerminalGroup terminalGroup,
            ExternalCourierServiceData externalCourierServiceData,
            Guid? movedFromDeliveryId,
            Guid? movedFromTerminalGroupId,
            Guid? movedToDeliveryId,
            Guid? movedToTerminalGroupId,
            TipsPaymentItem[] tips = null,
            string сomment = null,
            Guid? movedDeliveryId = null,
            decimal? processedPaymentsSum = null,
            Guid? stornedOrderId = null,
            BraratroCard5Info braratroCard5Info = null,
            string deliveryZone = null,
            ClientDeliveryStatus? clientDeliveryStatus = null,
            bool? isAsap = null,
            DateTime? whenPacked = null,
            PriceCategory priceCategory = null)
                : base(id, sum, number, sourceKey, status,
                    whenBillPrinted, whenClosed, conception, guests,
                    items, combos, payments, discounts, orderType, timestamp,
                    frontRevision, terminalGroup, processedPaymentsSum,
                    stornedOrderId, braratroCard5Info)
        {
            DeliveryId = deliveryId;
            ParentDeliveryId = parentDeliveryId;
            Customer = customer;
            // Phone is the only argument null-checked in this body. An empty phone string or a
            // null phone extension passes.
            Phone = phone ?? throw new ArgumentNullException(nameof(phone));
            PhoneExtension = phoneExtension;
            DeliveryPoint = deliveryPoint;
            // DeliveryStatus is stored even though it is marked obsolete. The newer
            // ClientDeliveryStatus is a separate optional nullable value, and neither is derived
            // from the other.
            DeliveryStatus = deliveryStatus;
            CancelInfo = cancelInfo;
            CourierInfo = courierInfo;
            // CompleteBefore and WhenCreated are non-nullable and required, while the other
            // lifecycle times are nullable and optional.
            CompleteBefore = completeBefore;
            WhenCreated = whenCreated;
            WhenConfirmed = whenConfirmed;
            WhenPrinted = whenPrinted;
            WhenCookingCompleted = whenCookingCompleted;
            WhenSended = whenSended;
            WhenDelivered = whenDelivered;
            // The positional comment wins. The optional сomment parameter is a separate identifier
            // whose first letter differs from that of comment, and it is used only when comment is
            // null. For example, comment null and сomment "late" gives "late", while comment "a"
            // and сomment "b" gives "a".
            Comment = comment ?? сomment;
            Problem = problem;
            Operator = @operator;
            MarketingSource = marketingSource;
            DurationInMinutes = durationInMinutes;
            IndexInCourierRoute = indexInCourierRoute;
            ExternalCourierServiceData = externalCourierServiceData;
            // MovedDeliveryId is filled only from the optional movedDeliveryId argument. It is not
            // copied from movedToDeliveryId, so the two can be set independently.
            MovedDeliveryId = movedDeliveryId;
            Tips = tips;
            // The four moved-from and moved-to ids are required parameters but nullable values, so
            // callers must pass them, null included.
            MovedFromDeliveryId = movedFromDeliveryId;
            MovedFromTerminalGroupId = movedFromTerminalGroupId;
            MovedToDeliveryId = movedToDeliveryId;
            MovedToTerminalGroupId = movedToTerminalGroupId;
            DeliveryZone = deliveryZone;
            ClientDeliveryStatus = clientDeliveryStatus;
            IsAsap = isAsap;
            WhenPacked = whenPacked;
            // PriceCategory has a public setter, so it can also be assigned after construction.
            PriceCategory = priceCategory;
        }

        /// <summary>
        /// DeliveryId is a required non-nullable Guid, while ParentDeliveryId is optional.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid DeliveryId { get; }

        [DataMember(IsRequired = false)]
        public Guid? ParentDeliveryId { get; }

        [DataMember(IsRequired = false)]
        public Order.Customer Customer { get; }

        [DataMember(IsRequired = true)]
        public string Phone { get; }

        [DataMember(IsRequired = false)]
        public string PhoneExtension { get; }

        [DataMember(IsRequired = false)]
        public DeliveryPoint DeliveryPoint { get; }

        /// <summary>
        /// Obsolete only gives compiler warnings to code that uses it. The member is still required
        /// in the data contract.
        /// </summary>
        [Obsolete("Use ClientDeliveryStatus, if possible.")]
        [DataMember(IsRequired = true)]
        public DeliveryStatus DeliveryStatus { get; }

        [DataMember(IsRequired = false)]
        public CancelInfo CancelInfo { get; }

        [DataMember(IsRequired = false)]
        public CourierInfo CourierInfo { get; }

        [DataMember(IsRequired = true)]
        public DateTime CompleteBefore { get; }

        [DataMember(IsRequired = true)]
        public DateTime WhenCreated { get; }

        [DataMember(IsRequired = false)]
        public DateTime? WhenConfirmed { get; }

        [DataMember(IsRequired = false)]
        public DateTime? WhenPrinted { get; }

        [DataMember(IsRequired = false)]
        public DateTime? WhenCookingCompleted { get; }

        [DataMember(IsRequired = false)]
        public DateTime? WhenSended { get; }

        [DataMember(IsRequired = false)]
        public DateTime? WhenDelivered { get; }

        [DataMember(IsRequired = false)]
        public string Comment { get; }

        [DataMember(IsRequired = false)]
        public Problem Problem { get; }

        [DataMember(IsRequired = false)]
        public Employee Operator { get; }

        [DataMember(IsRequired = false)]
        public MarketingSource MarketingSource { get; }

        [DataMember(IsRequired = false)]
        public long? DurationInMinutes { get; }

        [DataMember(IsRequired = false)]
        public int? IndexInCourierRoute { get; }

        [DataMember(IsRequired = false)]
        public ExternalCourierServiceData ExternalCourierServiceData { get; }

        /// <summary>
        /// The Obsolete mark points readers to MovedToDeliveryId, but the data contract still
        /// includes this member.
        /// </summary>
        [DataMember(IsRequired = false)]
        [Obsolete("Use MovedToDeliveryId.")]
        public Guid? MovedDeliveryId { get; }

        /// <summary>
        /// Tips may be null when omitted, and nothing here adds them into Sum.
        /// </summary>
        [DataMember(IsRequired = false)]
        public TipsPaymentItem[] Tips { get; }

        [DataMember(IsRequired = false)]
        public Guid? MovedFromDeliveryId { get; }

        [DataMember(IsRequired = false)]
        public Guid? MovedFromTerminalGroupId { get; }

        [DataMember(IsRequired = false)]
        public Guid? MovedToDeliveryId { get; }

        [DataMember(IsRequired = false)]
        public Guid? MovedToTerminalGroupId { get; }

        [DataMember(IsRequired = false)]
        public string DeliveryZone { get; }

        /// <summary>
        /// Nullable, so that an absent status can be told apart from any enum value.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ClientDeliveryStatus? ClientDeliveryStatus { get; }

        /// <summary>
        /// IsAsap is a nullable bool, so null, true and false are three distinct states.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool? IsAsap { get; }

        [DataMember(IsRequired = false)]
        public DateTime? WhenPacked { get; }

        [DataMember(IsRequired = false)]
        public PriceCategory PriceCategory { get; set; }
    }
}
