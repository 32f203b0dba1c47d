using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Представление заказа.
    /// </summary>
    [DataContract]
    public class OrderBase
    {
        /// <summary>
        /// Of the reference arguments, only guestsInfo and items must be non-null. Every other
        /// collection may be null, so readers must handle null as well as empty arrays. Arrays are
        /// stored by reference, so later changes to a passed array show through this order.
        /// </summary>
        public OrderBase(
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
            ExternalData[] externalData)
        {
            // Sum is taken as given. It is not recomputed from Items, Discounts or Payments, so
            // these need not add up to it.
            Sum = sum;
            Number = number;
            SourceKey = sourceKey;
            WhenBillPrinted = whenBillPrinted;
            WhenClosed = whenClosed;
            Conception = conception;
            // GuestsInfo and Items are null-checked because they are required. An empty items
            // array still passes.
            GuestsInfo = guestsInfo ?? throw new ArgumentNullException(nameof(guestsInfo));
            Items = items ?? throw new ArgumentNullException(nameof(items));
            Combos = combos;
            Payments = payments;
            Tips = tips;
            Discounts = discounts;
            OrderType = orderType;
            // TerminalGroupId is a non-nullable Guid, so an unset value arrives as Guid.Empty
            // rather than null.
            TerminalGroupId = terminalGroupId;
            // Null is kept apart from zero: null means no processed sum was supplied, while 0 is a
            // real amount.
            ProcessedPaymentsSum = processedPaymentsSum;
            LoyaltyInfo = loyaltyInfo;
            ExternalData = externalData;    
        }

        /// <summary>
        /// Сумма заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Sum { get; }

        /// <summary>
        /// Номер заказа в braratro.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int Number { get; }

        /// <summary>
        /// ИД заказа во внешней системе.
        /// </summary>
        [DataMember(IsRequired = false)]
        public string SourceKey { get; }

        /// <summary>
        /// Дата и время когда напечатан чек.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? WhenBillPrinted { get; }

        /// <summary>
        /// Дата и время когда заказ закрыт.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DateTime? WhenClosed { get; }

        /// <summary>
        /// Описание концепции.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Conception Conception { get; }

        /// <summary>
        /// Информация о количестве гостей.
        /// </summary>
        [DataMember(IsRequired = true)]
        public GuestsInfo GuestsInfo { get; }

        /// <summary>
        /// Коллекция блюд заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public OrderItem[] Items { get; }

        /// <summary>
        /// Коллекция комбо-блюд заказа.
        /// </summary>
        [DataMember(IsRequired = false)]
        public OrderCombo[] Combos { get; }

        /// <summary>
        /// Коллекция платежей.
        /// </summary>
        [DataMember(IsRequired = false)]
        public PaymentItem[] Payments { get; }

        /// <summary>
        /// Коллекция чаевых.
        /// </summary>
        [DataMember(IsRequired = false)]
        public TipsPaymentItem[] Tips { get; }

        /// <summary>
        /// Коллекция скидок использованных в заказе.
        /// </summary>
        [DataMember(IsRequired = false)]
        public DiscountItem[] Discounts { get; }

        /// <summary>
        /// Описание типа заказа.
        /// </summary>
        [DataMember(IsRequired = true)]
        public OrderType OrderType { get; }

        /// <summary>
        /// ИД группы терминалов, заказ был создан методом "Создание доставки".
        /// </summary>
        [DataMember(IsRequired = true)]
        public Guid TerminalGroupId { get; }

        /// <summary>
        /// Сумма уже обработанных платежей (в валюте braratro).
        /// </summary>
        [DataMember(IsRequired = true)]
        [AllowedFromVersion(7, 6, 0)]
        public decimal? ProcessedPaymentsSum { get; }

        /// <summary>
        /// Описание применённых бонусных операций.
        /// </summary>
        [DataMember(IsRequired = false)]
        public LoyaltyInfo LoyaltyInfo { get; }

        /// <summary>
        /// Внешние данные.
        /// </summary>
        [DataMember(IsRequired = false)]
        [AllowedFromVersion(8, 0, 6)]
        public ExternalData[] ExternalData { get; }
    }
}
