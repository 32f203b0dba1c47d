/*
 * Table-order counterpart of DeliveryOrderWebHooksFilter: order statuses, item statuses and an
 * errors flag, all optional.
 */
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;
using galveRio.PublicApi.Contracts.Orders.Common;
using OrderStatus = galveRio.PublicApi.Contracts.Orders.Common.OrderStatus;

namespace galveRio.PublicApi.Contracts.Integration.WebHooksFilters
{
	[DataContract]
	public class TableOrderWebHookFilter
	{
		/// <summary>
		/// OrderStatus here is the Orders.Common type through the alias above, which takes
		/// precedence over namespace imports; OrderItemStatus is shared with the delivery filter.
		/// </summary>
		public TableOrderWebHookFilter(OrderStatus[] orderStatuses, OrderItemStatus[] itemStatuses, bool errors)
		{
			OrderStatuses = orderStatuses;
			ItemStatuses = itemStatuses;
			Errors = errors;
		}

		[DataMember(IsRequired = false)]
		public OrderStatus[] OrderStatuses { get; }

		[DataMember(IsRequired = false)]
		public OrderItemStatus[] ItemStatuses { get; }

		[DataMember(IsRequired = false)]
		public bool Errors { get; }
	}
}
