using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Order
{
	/// <summary>
	///     Элемент заказа - услуга (доставки, банкета и т.д. - то что не переводится в блюдо в кухонном приложении)
	/// </summary>
	[DataContract]
	public class ServiceOrderItem : OrderItem
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="status">Status</param>
		/// <param name="deleted">Deleted</param>
		/// <param name="whenPrinted">WhenPrinted</param>
		/// <param name="service">Указатель на товар.</param>
		/// <param name="cost">Цена, которую заплатили за услугу.</param>
		public ServiceOrderItem(OrderItemStatus status, ItemDeletedInfo deleted, DateTime? whenPrinted, Product service, decimal cost)
			: base(status, deleted, 1, null, whenPrinted, null, null)
		{
			// A service item always has amount 1 and no product-specific extras; the price lives
			// in Cost, not in the base item.
			Service = service;
			Cost = cost;
		}

		/// <summary>
		///     Указатель на товар.
		/// </summary>
		[DataMember(IsRequired = true)]
		public Product Service { get; }

		/// <summary>
		///     Цена, которую заплатили за услугу.
		/// </summary>
		[DataMember(IsRequired = true)]
		public decimal Cost { get; }
	}
}
