using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Элемент заказа типа продукт
	/// </summary>
	[DataContract]
	public sealed class ProductOrderItem : OrderItem
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="ProductOrderItem"/>
		/// </summary>
		/// <param name="status">Статус элемента</param>
		/// <param name="deleted">Если позиция удалена, то какая информация об удалении позиции</param>
		/// <param name="amount">Количество</param>
		/// <param name="comment">Сообщение от гостя</param>
		/// <param name="whenPrinted">Время печати блюда</param>
		/// <param name="size">Размер блюда</param>
		/// <param name="comboInformation">Информация о комбо</param>
		/// <param name="product"><see cref="Product"/></param>
		/// <param name="modifiers">Модификаторы для элемента заказа</param>
		/// <param name="price">Цена с учётом скидок</param>
		/// <param name="cost">Себестоимость модификатора</param>
		/// <param name="pricePredefined">Зафиксирована пользователем ли цена</param>
		/// <param name="resultSum">Итоговая цена с учётом скидок</param>
		/// <param name="taxPercent">Ставка налога</param>
		/// <param name="chequeItemCategory">Категория модификатора</param>
		/// <param name="positionId">Информационное поле с идентификатором позиции</param>
		/// <exception cref="ArgumentNullException">если <paramref name="product"/> равен null</exception>
		public ProductOrderItem(OrderItemStatus status, [CanBeNull] ItemDeletedInfo deleted, decimal amount, [CanBeNull] string comment,
			DateTime? whenPrinted, [CanBeNull] ProductSize size, [CanBeNull] ComboItemInformation comboInformation, [NotNull] Product product,
			[CanBeNull] OrderItemModifier[] modifiers, decimal price, decimal cost, bool pricePredefined, decimal resultSum,
			[CanBeNull] decimal? taxPercent, ChequeItemCategory chequeItemCategory, Guid? positionId)
			: base(status, deleted, amount, comment, whenPrinted, size, comboInformation)
		{
			// Product is required on the wire, so a null is rejected here.
			Product = product ?? throw new ArgumentNullException(nameof(product));
			// Modifiers may be null, meaning no modifiers; the array is stored by reference.
			Modifiers = modifiers;
			Price = price;
			Cost = cost;
			PricePredefined = pricePredefined;
			// ResultSum is stored as given and not checked against Price and Amount. Unlike the
			// same member on OrderItemModifier, it is not a required data member here.
			ResultSum = resultSum;
			TaxPercent = taxPercent;
			// The DefaultValue of Goods is metadata only; the constructor stores the argument as
			// given.
			ChequeItemCategory = chequeItemCategory;
			PositionId = positionId;
		}

		/// <summary>
		/// <see cref="Product"/>
		/// </summary>
		[DataMember(IsRequired = true), NotNull]
		public Product Product { get; }

		/// <summary>
		/// Модификаторы для элемента заказа
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public OrderItemModifier[] Modifiers { get; }

		/// <summary>
		/// Цена с учётом скидки
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Price { get; }

		/// <summary>
		/// Себестоимость модификатора
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Cost { get; }

		/// <summary>
		/// Зафиксирована пользователем ли цена
		/// </summary>
		[DataMember(IsRequired = true)]
		public bool PricePredefined { get; }

		/// <summary>
		/// Итоговая цена с учётом скидок
		/// </summary>
		[DataMember(IsRequired = false)]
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
		/// Информационное поле с идентификатором позиции
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid? PositionId { get; }
	}
}
