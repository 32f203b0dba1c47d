using System;
using System.Runtime.Serialization;

namespace galveRio.ProductsService.Contracts.Front
{
	[DataContract]
	public sealed class StopListItem
	{
		public StopListItem(Product product, decimal balance, bool exclude)
		{
			// An excluded item must carry a zero balance; excluded with balance 5 throws, while
			// not excluded with balance 0 is allowed.
			if(exclude && balance != decimal.Zero)
				throw new ArgumentException(nameof(balance));

			this.Product = product ?? throw new ArgumentNullException(nameof(product));
			this.Balance = balance;
			this.Exclude = exclude;
		}

		[DataMember(IsRequired = true)]
		public Product Product { get; private set; }

		/// <summary>
		/// Баланс товара.
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Balance { get; private set; }
		
		/// <summary>
		/// Исключить блюдо из продаж.
		/// </summary>
		[DataMember(IsRequired = false)]
		public bool Exclude { get; private set; }

		/// <summary>
		/// Создание позиции стоплиста с указанием остатков товара.
		/// </summary>
		public static StopListItem CreateRemaining(Product product, decimal balance)
		{
			// Checked here so the factory fails before the constructor, which repeats the same
			// check.
			if(product == null)
				throw new ArgumentNullException(nameof(product));

			return new StopListItem(product, balance, false);
		}

		/// <summary>
		/// Создание позиции стоплиста с указанием об исключении товара из продаж (нулевой остаток).
		/// </summary>
		public static StopListItem CreateExcluded(Product product)
		{
			if(product == null)
				throw new ArgumentNullException(nameof(product));
			// Exclusion is expressed as a zero balance, which the constructor requires whenever
			// exclude is true.
			return new StopListItem(product, decimal.Zero, true);
		}
	}
}
