using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Модификатор для элемента заказа
	/// </summary>
	[DataContract]
	public sealed class OrderItemModifier
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="OrderItemModifier"/>
		/// </summary>
		/// <param name="product"><see cref="Product"/></param>
		/// <param name="amount">Количество</param>
		/// <param name="amountIndependentOfParentAmount">Является ли модификатор независимым от количества модифицируемого блюда</param>
		/// <param name="productGroup"><see cref="ProductGroup"/></param>
		/// <param name="price">Цена с учётом скидки</param>
		/// <param name="pricePredefined">Зафиксирована пользователем ли цена</param>
		/// <param name="cost">Себестоимость модификатора</param>
		/// <param name="resultSum">Итоговая цена с учётом скидок</param>
		/// <param name="deleted">Если позиция удалена, то какая информация об удалении позиции</param>
		/// <param name="taxPercent">Ставка налога</param>
		/// <param name="chequeItemCategory">Категория модификатора</param>
		/// <param name="positionId">Информационное поле с идентификатором позиции</param>
		/// <exception cref="ArgumentNullException">если <paramref name="product"/> равен null</exception>
		public OrderItemModifier([NotNull] Product product, decimal amount, bool amountIndependentOfParentAmount,
			[CanBeNull] ProductGroup productGroup, decimal price, bool pricePredefined, decimal cost, decimal resultSum,
			[CanBeNull] ItemDeletedInfo deleted, [CanBeNull] decimal? taxPercent, ChequeItemCategory chequeItemCategory, Guid? positionId)
		{
			// Product is the only required reference here and the only argument checked.
			Product = product ?? throw new ArgumentNullException(nameof(product));
			Amount = amount;
			// When this is true, Amount applies as is instead of being scaled by the parent item's
			// amount.
			AmountIndependentOfParentAmount = amountIndependentOfParentAmount;
			ProductGroup = productGroup;
			Price = price;
			PricePredefined = pricePredefined;
			Cost = cost;
			// Price, Cost and ResultSum are stored independently; the constructor never checks
			// that ResultSum agrees with Price and Amount.
			ResultSum = resultSum;
			Deleted = deleted;
			TaxPercent = taxPercent;
			// The DefaultValue of Goods on this property is only metadata; the value actually
			// stored is whatever the caller passes.
			ChequeItemCategory = chequeItemCategory;
			// PositionId is informational and may be null.
			PositionId = positionId;
		}

		/// <summary>
		/// <see cref="Product"/>
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public Product Product { get; }

		/// <summary>
		/// Количество
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Amount { get; }

		/// <summary>
		/// Является ли модификатор независимым от количества модифицируемого блюда
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool AmountIndependentOfParentAmount { get; }

		/// <summary>
		/// <see cref="ProductGroup"/>
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public ProductGroup ProductGroup { get; }

		/// <summary>
		/// Цена с учётом скидки
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Price { get; }

		/// <summary>
		/// Зафиксирована пользователем ли цена
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool PricePredefined { get; }
		
		/// <summary>
		/// Итоговая цена с учётом скидок
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal ResultSum { get; }

		/// <summary>
		/// Ставка налога
		/// </summary>
		[DataMember(IsRequired = false)]
		public decimal? TaxPercent { get; }

		/// <summary>
		/// Категория модификатора
		/// </summary>
		[DataMember(IsRequired = false), DefaultValue(ChequeItemCategory.Goods)]
		public ChequeItemCategory ChequeItemCategory { get; }

		/// <summary>
		/// Себестоимость модификатора
		/// </summary>
		[DataMember(IsRequired = false)]
		public decimal Cost { get; }
		
		/// <summary>
		/// Если позиция удалена, то какая информация об удалении позиции
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public ItemDeletedInfo Deleted { get; }

		/// <summary>
		/// Информационное поле с идентификатором позиции
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid? PositionId { get; }
	}
}
