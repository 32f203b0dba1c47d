using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    /// <summary>
    /// Модификатор блюда.
    /// </summary>
    [DataContract]
    public sealed class OrderItemModifier
    {
        /// <summary>
        /// Only product must be non-null. Amount, Price and ResultSum are stored exactly as passed.
        /// ResultSum is not recomputed from Price and Amount, so the three can disagree. Arguments
        /// left null stay null.
        /// </summary>
        public OrderItemModifier(
            Product product,
            decimal amount,
            bool amountIndependentOfParentAmount,
            ProductGroup productGroup,
            decimal price,
            bool pricePredefined,
            decimal resultSum,
            ItemDeletedInfo deleted,
            Guid? positionId,
            int? defaultAmount,
            bool? hideIfDefaultAmount,
            decimal? taxPercent,
            int? freeOfChargeAmount)
        {
            Product = product ?? throw new ArgumentNullException(nameof(product));
            Amount = amount;
            // The flag is only stored. Nothing here scales the modifier amount by the parent item
            // amount, whichever way it is set.
            AmountIndependentOfParentAmount = amountIndependentOfParentAmount;
            ProductGroup = productGroup;
            Price = price;
            PricePredefined = pricePredefined;
            ResultSum = resultSum;
            Deleted = deleted;
            // The same kind of receipt-position Guid is used by ProductOrderItem, PositionWithSum
            // and a discount's SelectivePositions.
            PositionId = positionId;
            // DefaultAmount and FreeOfChargeAmount are whole numbers while Amount is decimal. Null
            // means the value was not supplied.
            DefaultAmount = defaultAmount;
            HideIfDefaultAmount = hideIfDefaultAmount;
            // Percent, not fraction: a value of 20 means a factor of 0.20, not 20.
            TaxPercent = taxPercent;
            FreeOfChargeAmount = freeOfChargeAmount;
        }

        /// <summary>
        /// Модификатор.
        /// </summary>
        [DataMember(IsRequired = true)]
        public Product Product { get; }

        /// <summary>
        /// Количество модификатора блюда.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Amount { get; }

        /// <summary>
        /// Признак того, что количество модификатора не зависит от количества модифицируемого блюда.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool AmountIndependentOfParentAmount { get; }

        /// <summary>
        /// Группа модификаторов.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ProductGroup ProductGroup { get; }

        /// <summary>
        /// Цена за единицу модификатора блюда (в валюте braratro).
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Price { get; }

        /// <summary>
        /// Признак того, что стоимость модификатора была установлена вручную.
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool PricePredefined { get; }

        /// <summary>
        /// Сумма модификатора блюда (в валюте braratro).
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal ResultSum { get; }

        /// <summary>
        /// Информация об удалении модификатора блюда из заказа.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ItemDeletedInfo Deleted { get; }

        /// <summary>
        /// Номер позиции в чеке.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? PositionId { get; }

        /// <summary>
        /// Количество модификатора блюда установленное по умолчанию.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? DefaultAmount { get; }

        /// <summary>
        /// Признак скрытого добавления всего количества модификатора.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool? HideIfDefaultAmount { get; }

        /// <summary>
        /// Значение ставки НДС. Значение 20 соответствует ставке 20%.
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal? TaxPercent { get; }

        /// <summary>
        /// Количество блюда бесплатно. Помимо обычной структуры для заказа Заказ Z+1 и Заказ –Y–1 дополнительно возвращается поле «количество блюда бесплатно».
        /// </summary>
        [DataMember(IsRequired = false)]
        public int? FreeOfChargeAmount { get; }
    }
}
