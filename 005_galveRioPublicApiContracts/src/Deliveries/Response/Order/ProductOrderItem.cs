using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Блюдо заказа.
    /// </summary>
    [DataContract]
    public sealed class ProductOrderItem : OrderItem
    {
        /// <summary>
        /// The shared fields go to OrderItem first, so a null product throws only after the base
        /// constructor has run. Modifiers may be null or empty. Price, Cost and ResultSum are
        /// stored as passed; ResultSum is not derived from Price, Amount or the modifiers.
        /// </summary>
        public ProductOrderItem(
            OrderItemStatus status,
            ItemDeletedInfo deleted,
            decimal amount,
            string comment,
            DateTime? whenPrinted,
            ProductSize size,
            ComboItemInformation comboInformation,
            Product product,
            OrderItemModifier[] modifiers,
            decimal price,
            decimal cost,
            bool pricePredefined,
            Guid? positionId,
            decimal? taxPercent,
            decimal resultSum)
            : base(status, deleted, amount, comment, whenPrinted, size, comboInformation)
        {
            Product = product ?? throw new ArgumentNullException(nameof(product));
            Modifiers = modifiers;
            Price = price;
            // Cost is kept apart from Price, and neither is derived from the other.
            Cost = cost;
            PricePredefined = pricePredefined;
            PositionId = positionId;
            // Percent, not fraction: 20 means a factor of 0.20.
            TaxPercent = taxPercent;
            ResultSum = resultSum;
        }

        /// <summary>
        /// Блюдо.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Product Product { get; }

        /// <summary>
        /// Модификаторы блюда.
        /// </summary>
        [DataMember(IsRequired = false)]
        public OrderItemModifier[] Modifiers { get; }

        /// <summary>
        /// Цена за единицу блюда (в валюте braratro).
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Price { get; }

        /// <summary>
        /// Стоимость за единицу блюда.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Cost { get; }

        /// <summary>
        /// Признак того, что стоимость блюда была установлена вручную.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool PricePredefined { get; }

        /// <summary>
        /// Номер позиции в чеке.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? PositionId { get; }

        /// <summary>
        /// Значение ставки НДС. Значение 20 соответствует ставке 20%.
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal? TaxPercent { get; }

        /// <summary>
        /// Сумма блюда (в валюте braratro).
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal ResultSum { get; }
    }
}
