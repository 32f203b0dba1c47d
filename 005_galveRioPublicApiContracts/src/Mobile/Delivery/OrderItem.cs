/*
 * One line of a delivery order: quantity, unit price, product, resulting sum, optional tax
 * percent, cheque category and modifiers.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	[DataContract]
	public class OrderItem
	{
		public OrderItem(decimal amount, decimal price, Product product, decimal resultSum, decimal? taxPercent, ChequeItemCategory chequeItemCategory, OrderItemModifier[] modifiers)
		{
			Amount = amount;
			Price = price;
			// Product and modifiers must be non-null, so a line without modifiers passes an empty
			// array.
			Product = product ?? throw new ArgumentNullException(nameof(product));
			// ResultSum is stored as given, not computed from Amount and Price, so it need not
			// equal their product. For example, amount 2 at price 150 may carry a result sum other
			// than 300.
			ResultSum = resultSum;
			TaxPercent = taxPercent;
			ChequeItemCategory = chequeItemCategory;
			Modifiers = modifiers ?? throw new ArgumentNullException(nameof(modifiers));
		}

		[DataMember(IsRequired = true)]
		public decimal Amount { get; }

		[DataMember(IsRequired = true)]
		public decimal Price { get; }

		[DataMember(IsRequired = true)]
		public Product Product { get; }

		[DataMember(IsRequired = false)]
		public decimal ResultSum { get; }

		[DataMember(IsRequired = false)]
		public decimal? TaxPercent { get; }

		[DataMember(IsRequired = false)]
		public ChequeItemCategory ChequeItemCategory { get; }

		[DataMember(IsRequired = false)]
		public OrderItemModifier[] Modifiers { get; }
	}
}
