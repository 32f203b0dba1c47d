/*
 * Order item for a service with its cost. The base item gets the status, deletion info and print
 * time, a fixed decimal.One, and null for the other three base arguments.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Order
{
	using System;
	using System.Runtime.Serialization;
	
	[DataContract]
	public class ServiceOrderItem : OrderItem
	{
		public ServiceOrderItem(OrderItemStatus status, ItemDeletedInfo deleted, System.DateTime? whenPrinted, Product service, System.Decimal cost) : base(status, deleted, decimal.One, null, whenPrinted, null, null)
		{
			this.Service = service;
			this.Cost = cost;
		}
		
		[DataMember(IsRequired = true)]
		public Product Service { get; }
		[DataMember(IsRequired = true)]
		public System.Decimal Cost { get; }
	}
}
