/*
 * Filters delivery-order webhooks by a list of delivery statuses, a list of order item statuses
 * and an errors flag.
 */
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Deliveries.Common;
using galveRio.PublicApi.Contracts.Deliveries.Response.Order;

namespace galveRio.PublicApi.Contracts.Integration.WebHooksFilters
{
	[DataContract]
	public class DeliveryOrderWebHooksFilter
	{
		/// <summary>
		/// DeliveryStatus comes from Deliveries.Common and OrderItemStatus from
		/// Deliveries.Response.Order; both arrays are stored unchecked and may be null.
		/// </summary>
		public DeliveryOrderWebHooksFilter(DeliveryStatus[] orderStatuses, OrderItemStatus[] itemStatuses,
			bool errors)
		{
			OrderStatuses = orderStatuses;
			ItemStatuses = itemStatuses;
			Errors = errors;
		}

		[DataMember(IsRequired = false)]
		public DeliveryStatus[] OrderStatuses { get; }

		[DataMember(IsRequired = false)]
		public OrderItemStatus[] ItemStatuses { get; }

		[DataMember(IsRequired = false)]
		public bool Errors { get; }
	}
}
