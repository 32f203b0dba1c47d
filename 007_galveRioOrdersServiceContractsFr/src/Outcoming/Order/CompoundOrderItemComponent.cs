/*
 * Immutable data-contract description of one product inside a compound order item. It holds the
 * product, optional modifiers, pricing figures, an optional tax rate, a cheque category and an
 * optional position Guid. The constructor validates only the product and copies the rest
 * unchanged. It does not derive cost or result sum from price and amount, so these figures are
 * taken as supplied and are not checked against each other.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
    [DataContract]
    public sealed class CompoundOrderItemComponent
    {
        public CompoundOrderItemComponent(
            [NotNull] Product product,
            [CanBeNull] OrderItemModifier[] modifiers,
            decimal price,
            decimal amount,
            decimal cost,
            bool pricePredefined,
            decimal resultSum,
            [CanBeNull] decimal? taxPercent,
            ChequeItemCategory chequeItemCategory,
            Guid? positionId)
        {
            // A null product throws ArgumentNullException before any other property is assigned.
            Product = product ?? throw new ArgumentNullException(nameof(product));
            Modifiers = modifiers;
            Price = price;
            // Cost is assigned before Amount, unlike the parameter order; this has no effect
            // because each assignment is independent.
            Cost = cost;
            Amount = amount;
            PricePredefined = pricePredefined;
            ResultSum = resultSum;
            TaxPercent = taxPercent;
            ChequeItemCategory = chequeItemCategory;
            PositionId = positionId;
        }

        /// <summary>
        /// Продукт
        /// </summary>
        [DataMember(IsRequired = true)]
        [NotNull]
        public Product Product { get; }

        /// <summary>
        /// Модификаторы
        /// </summary>
        [DataMember(IsRequired = false)]
        [CanBeNull]
        public OrderItemModifier[] Modifiers { get; }

        /// <summary>
        /// Цена
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Price { get; }

        /// <summary>
        /// Количество
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Amount { get; }

        /// <summary>
        /// Стоимость
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Cost { get; }

        /// <summary>
        /// Цена предустановленна
        /// </summary>
        [DataMember(IsRequired = true)]
        public bool PricePredefined { get; }

        /// <summary>
        /// Итоговая стоимость
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal ResultSum { get; }
        
        /// <summary>
        /// Ставка НДС
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal? TaxPercent { get;}

        /// <summary>
        /// DefaultValue records Goods as the expected default for tools that read
        /// System.ComponentModel attributes; it does not change what the constructor stores.
        /// </summary>
        [DataMember(IsRequired = false)]
        [DefaultValue(ChequeItemCategory.Goods)]
        public ChequeItemCategory ChequeItemCategory { get; }

        /// <summary>
        /// The property is nullable, so an absent position stays distinct from Guid.Empty.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid? PositionId { get; }
    }
}
