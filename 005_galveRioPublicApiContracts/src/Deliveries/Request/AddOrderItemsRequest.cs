/*
 * Request for adding items and combos to an existing order; the base request holds the
 * organization, items and combos, and this class adds the id of the target order.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.PublicApi.Contracts.Orders.Common;
	
	[DataContract]
	public class AddOrderItemsRequest : AddOrderItemsBaseRequest
	{
		public AddOrderItemsRequest(System.Guid organizationId, System.Guid orderId, CreateOrder.OrderItem[] items, CreateOrder.Combo[] combos) : base(organizationId, items, combos)
		{
			this.OrderId = orderId;
		}
		
		[DataMember(IsRequired = true)]
		public System.Guid OrderId { get; }
	}
}
