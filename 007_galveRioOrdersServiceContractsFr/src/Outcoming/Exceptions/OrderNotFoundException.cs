using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Outcoming.Exceptions
{
	/// <summary>
	///     Ошибка, когда не найден заказ.
	/// </summary>
	[DataContract]
	public class OrderNotFoundException : galveRio.Common.Contracts.TransportException
	{
		/// <summary>
		/// Конструктор.
		/// </summary>
		/// <param name="id">Id</param>
		public OrderNotFoundException(Guid id)
			: base($"Cannot find an order with id {id}", false, "ORDER_NOT_FOUND")
		{
		}
	}
}
