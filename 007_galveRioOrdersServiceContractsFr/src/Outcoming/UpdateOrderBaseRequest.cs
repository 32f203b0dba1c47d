/*
 * Holds the order fields shared by delivery order updates and by reservations that carry an order:
 * totals, status, times, guests, items, combos, payments, discounts, type, timestamp, front
 * revision and terminal group. UpdateOrderRequest derives from this class, and
 * UpdateReserveRequest embeds one as its Order. Every property is set once in the constructor
 * except TerminalGroup, which also has a public setter.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Common;
using galveRio.OrdersService.Contracts.Front.Outcoming.Order;

namespace galveRio.OrdersService.Contracts.Front.Outcoming
{
    [DataContract]
    public class UpdateOrderBaseRequest
    {
        /// <summary>
        /// The last three parameters default to null, so callers may omit the processed payments
        /// sum, the storned order id and the card info.
        /// </summary>
        public UpdateOrderBaseRequest(
            Guid id,
            decimal sum,
            int number,
            string sourceKey,
            OrderStatus status,
            DateTime? whenBillPrinted,
            DateTime? whenClosed,
            Conception conception,
            GuestsInfo guests,
            OrderItem[] items,
            OrderCombo[] combos,
            PaymentItem[] payments,
            DiscountItem[] discounts,
            OrderType orderType,
            long timestamp,
            int frontRevision,
            TerminalGroup terminalGroup,
            decimal? processedPaymentsSum = null,
            Guid? stornedOrderId = null,
            BraratroCard5Info braratroCard5Info = null)
        {
            Id = id;
            Sum = sum;
            Number = number;
            SourceKey = sourceKey;
            Status = status;
            WhenBillPrinted = whenBillPrinted;
            WhenClosed = whenClosed;
            Conception = conception;
            // Guests, items and terminal group are the only arguments checked. Each throws
            // ArgumentNullException on null, in the order guests, items, terminal group.
            Guests = guests ?? throw new ArgumentNullException(nameof(guests));
            Items = items ?? throw new ArgumentNullException(nameof(items));
            // Combos, payments and discounts may be null, which matches their optional DataMember
            // flags. An empty items array is accepted.
            Combos = combos;
            Payments = payments;
            Discounts = discounts;
            OrderType = orderType;
            Timestamp = timestamp;
            FrontRevision = frontRevision;
            TerminalGroup = terminalGroup ?? throw new ArgumentNullException(nameof(terminalGroup));
            ProcessedPaymentsSum = processedPaymentsSum;
            StornedOrderId = stornedOrderId;
            BraratroCard5Info = braratroCard5Info;
        }

        [DataMember(IsRequired = true)]
        public Guid Id { get; }

        [DataMember(IsRequired = true)]
        public decimal Sum { get; }

        [DataMember(IsRequired = true)]
        public int Number { get; }

        [DataMember(IsRequired = false)]
        public string SourceKey { get; }

        [DataMember(IsRequired = true)]
        public OrderStatus Status { get; }

        [DataMember(IsRequired = false)]
        public DateTime? WhenBillPrinted { get; }

        [DataMember(IsRequired = false)]
        public DateTime? WhenClosed { get; }

        [DataMember(IsRequired = false)]
        public Conception Conception { get; }

        [DataMember(IsRequired = true)]
        public GuestsInfo Guests { get; }

        [DataMember(IsRequired = true)]
        public OrderItem[] Items { get; }

        [DataMember(IsRequired = false)]
        public OrderCombo[] Combos { get; }

        [DataMember(IsRequired = false)]
        public PaymentItem[] Payments { get; }

        [DataMember(IsRequired = false)]
        public DiscountItem[] Discounts { get; }

        [DataMember(IsRequired = true)]
        public OrderType OrderType { get; }

        /// <summary>
        /// Timestamp and FrontRevision are required plain numbers, and the constructor does not
        /// check their ranges.
        /// </summary>
        [DataMember(IsRequired = true)]
        public long Timestamp { get; }

        [DataMember(IsRequired = true)]
        public int FrontRevision { get; }

        /// <summary>
        /// The public setter lets the terminal group be replaced after construction, and a value
        /// set that way is not checked for null.
        /// </summary>
        [DataMember(IsRequired = true)]
        public TerminalGroup TerminalGroup { get; set; }

        /// <summary>
        /// Nullable and optional, so null stays distinct from zero here.
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal? ProcessedPaymentsSum { get; }

        [DataMember(IsRequired = false)]
        public Guid? StornedOrderId { get; }

        [DataMember(IsRequired = false)]
        public BraratroCard5Info BraratroCard5Info { get; }
    }
}
