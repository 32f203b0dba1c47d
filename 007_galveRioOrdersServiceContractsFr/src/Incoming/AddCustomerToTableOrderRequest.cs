using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming
{
	/// <summary>
	/// Запрос на добавление гостя в табличный заказ
	/// </summary>
	[DataContract]
	public class AddCustomerToTableOrderRequest
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="orderId">Id</param>
		/// <param name="customer">Гость</param>
		public AddCustomerToTableOrderRequest(Guid orderId, TableOrderCustomer customer)
		{
			// The customer is mandatory; the order id is not checked for empty.
			OrderId = orderId;
			Customer = customer ?? throw new ArgumentNullException(nameof(customer));
		}

		/// <summary>
		/// Id заказа
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid OrderId { get; }

		/// <summary>
		/// Гость
		/// </summary>
		[DataMember(IsRequired = true)]
		public TableOrderCustomer Customer { get; }
	}
}
