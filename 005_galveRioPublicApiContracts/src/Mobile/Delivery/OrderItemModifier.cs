/*
 * One modifier on an order line, with its own amount, price, sum, tax percent, cheque category and
 * product, plus a Common flag.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	[DataContract]
	public class OrderItemModifier
	{
		public OrderItemModifier(decimal amount, decimal price, decimal sum, decimal? taxPercent, ChequeItemCategory chequeItemCategory, Product product, bool common)
		{
			Amount = amount;
			Price = price;
			Sum = sum;
			TaxPercent = taxPercent;
			ChequeItemCategory = chequeItemCategory;
			// Only product is checked for null. The other arguments are stored as given.
			Product = product ?? throw new ArgumentNullException(nameof(product));
			Common = common;
		}

		/// <summary>
		/// Amount, Price, Sum, Product and Common have private setters, while TaxPercent and
		/// ChequeItemCategory are get-only. From outside the class, all of them are read-only.
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Amount { get; private set; }

		[DataMember(IsRequired = true)]
		public decimal Price { get; private set; }

		[DataMember(IsRequired = true)]
		public decimal Sum { get; private set; }

		[DataMember(IsRequired = false)]
		public decimal? TaxPercent { get; }

		[DataMember(IsRequired = false)]
		public ChequeItemCategory ChequeItemCategory { get; }

		[DataMember(IsRequired = true)]
		public Product Product { get; private set; }

		[DataMember(IsRequired = false)]
		public bool Common { get; private set; }
	}
}
