/*
 * Close request for a delivery order: it reuses the base organization and order ids and adds an
 * optional delivery date, which may be null.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.Common.Contracts;
	
	[DataContract]
	public class CloseDeliveryOrderRequest : CloseOrderRequest
	{
		public CloseDeliveryOrderRequest(System.Guid organizationId, System.Guid orderId, System.DateTime? deliveryDate) : base(organizationId, orderId)
		{
			this.DeliveryDate = deliveryDate;
		}
		
		[DataMember(IsRequired = false)]
		[AllowedFromVersion(8, 0, 6)]
		public System.DateTime? DeliveryDate { get; }
	}
}
