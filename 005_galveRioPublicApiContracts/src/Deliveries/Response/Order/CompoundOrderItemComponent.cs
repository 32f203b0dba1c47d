/*
 * Describes one component of a compound order item. It holds the product and its own modifiers,
 * the price and cost, a flag saying whether the price was predefined, an optional position id, an
 * optional tax rate and the resulting sum. Every value is stored as given.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
    [DataContract]
    public sealed class CompoundOrderItemComponent
    {
        public CompoundOrderItemComponent(
            Product product, 
            OrderItemModifier[] modifiers, 
            decimal price, 
            decimal cost, 
            bool pricePredefined, 
            Guid? positionId, 
            decimal? taxPercent,
			decimal resultSum
		)
        {
            // Product is the only argument that throws on null, so Modifiers may be null rather
            // than empty.
            Product = product ?? throw new ArgumentNullException(nameof(product));
            Modifiers = modifiers;
            Price = price;
            Cost = cost;
            PricePredefined = pricePredefined;
            PositionId = positionId;
            TaxPercent = taxPercent;
            ResultSum = resultSum;
		}

        [DataMember(IsRequired = true)]
        public Product Product { get; }

        [DataMember(IsRequired = false)]
        public OrderItemModifier[] Modifiers { get; }

        /// <summary>
        /// Price, Cost and ResultSum are independent inputs, and the constructor does not derive
        /// any one of them from the others.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Price { get; }

        [DataMember(IsRequired = true)]
        public decimal Cost { get; }

        [DataMember(IsRequired = true)]
        public bool PricePredefined { get; }

        [DataMember(IsRequired = false)]
        public Guid? PositionId { get; }

        /// <summary>
        /// Ставка налога
        /// </summary>
        [DataMember(IsRequired = false)]
        public decimal? TaxPercent { get; }

		/// <summary>
		/// Сумма к оплате
		/// </summary>
		[DataMember(IsRequired = false)]
		public decimal ResultSum { get; }
	}
}
