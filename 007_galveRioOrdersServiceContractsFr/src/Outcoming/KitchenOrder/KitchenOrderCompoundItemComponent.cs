using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Outcoming.Order;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.KitchenOrder
{
	/// <summary>
	/// Составная часть блюда комбо-заказа
	/// </summary>
	[DataContract]
	public sealed class KitchenOrderCompoundItemComponent
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="product">Продукт</param>
		/// <param name="amount">Количество</param>
		/// <param name="modifiers">Модификаторы этой части блюда комбо-заказа (отдельные, индвидуальные именно для этой лома)</param>
		public KitchenOrderCompoundItemComponent(Product product, decimal amount, KitchenOrderModifierItem[] modifiers)
		{
			// Product is mandatory; a null modifier list is allowed and means no individual
			// modifiers for this part.
			Product = product ?? throw new ArgumentNullException(nameof(product));
			Amount = amount;
			Modifiers = modifiers;
		}

		/// <summary>
		/// Продукт
		/// </summary>
		[DataMember(IsRequired = true)]
		public Product Product { get; }

		/// <summary>
		/// Количество
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Amount { get; }

		/// <summary>
		/// Модификаторы этой части блюда комбо-заказа (отдельные, индвидуальные именно для этой лома)
		/// </summary>
		[DataMember(IsRequired = false)]
		public KitchenOrderModifierItem[] Modifiers { get; }
	}
}
