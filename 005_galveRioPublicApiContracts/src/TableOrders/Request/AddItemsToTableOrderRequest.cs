using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Request;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

namespace galveRio.PublicApi.Contracts.TableOrders.Request
{
	/// <summary>
	///     Запрос на добавление позиций (блюд и комбо) в заказ на столе
	/// </summary>
	[DataContract]
	public class AddItemsToTableOrderRequest : AddOrderItemsRequest
	{
		/// <inheritdoc />
		public AddItemsToTableOrderRequest(
			Guid organizationId,
			Guid orderId,
			OrderItem[] items,
			Combo[] combos,
			AddTableOrderItemsSettings addOrderItemsSettings)
			: base(organizationId, orderId, items, combos)
		{
			// Null settings are allowed; the IDs, items and combos are handled by the base
			// request.
			AddOrderItemsSettings = addOrderItemsSettings;
		}

		/// <summary>
		///     Настройки заказа
		/// </summary>
		[DataMember(IsRequired = false)]
		public AddTableOrderItemsSettings AddOrderItemsSettings { get; }
	}
}
