using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	/// Элемент заказа
	/// </summary>
	[DataContract]
	[KnownDerivedType(typeof(ProductOrderItem), "Product", "type")]
	[KnownDerivedType(typeof(CompoundOrderItem), "Compound", "type")]
	[KnownDerivedType(typeof(ServiceOrderItem), "Service", "type")]
	public abstract class OrderItem
	{
		/// <summary>
		/// Создаёт экземпляр класса <see cref="OrderItem"/>
		/// </summary>
		/// <param name="status">Статус элемента</param>
		/// <param name="deleted">Если позиция удалена, то какая информация об удалении позиции</param>
		/// <param name="amount">Количество</param>
		/// <param name="comment">Сообщение от гостя</param>
		/// <param name="whenPrinted">Время печати блюда</param>
		/// <param name="size">Размер блюда</param>
		/// <param name="comboInformation">Информация о комбо</param>
		protected OrderItem(OrderItemStatus status, [CanBeNull] ItemDeletedInfo deleted, decimal amount,
			[CanBeNull] string comment, DateTime? whenPrinted, [CanBeNull] ProductSize size, [CanBeNull] ComboItemInformation comboInformation)
		{
			// The base constructor checks nothing; each derived item type validates its own
			// required members.
			Status = status;
			// Deleted is null for an item that has not been removed.
			Deleted = deleted;
			Amount = amount;
			Comment = comment;
			// WhenPrinted is null when the item has not been printed; the value is kept as given,
			// with no time zone conversion.
			WhenPrinted = whenPrinted;
			Size = size;
			// ComboInformation is null for an item outside a combo.
			ComboInformation = comboInformation;
		}

		/// <summary>
		/// Статус элемента
		/// </summary>
		[DataMember(IsRequired = true)]
		public OrderItemStatus Status { get; }
		
		/// <summary>
		/// Если позиция удалена, то какая информация об удалении позиции
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public ItemDeletedInfo Deleted { get; }

		/// <summary>
		/// Количество
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Amount { get; }

		/// <summary>
		/// Сообщение от гостя
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public string Comment { get; }

		/// <summary>
		/// Время печати блюда
		/// </summary>
		[DataMember(IsRequired = false)]
		public DateTime? WhenPrinted { get; }

		/// <summary>
		/// Размер блюда
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public ProductSize Size { get; }
		
		/// <summary>
		/// Информация о комбо
		/// </summary>
		[DataMember(IsRequired = false), CanBeNull]
		public ComboItemInformation ComboInformation { get; }
	}
}
