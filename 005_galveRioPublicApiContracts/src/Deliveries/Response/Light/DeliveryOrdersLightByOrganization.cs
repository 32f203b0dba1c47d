/*
 * Groups light order entries under one organization id; the constructor rejects a null orders
 * array, but both properties have public setters and can be reassigned afterwards.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Light
{
	using System;
	using System.Runtime.Serialization;
	
	[DataContract]
	public class DeliveryOrdersLightByOrganization
	{
		public DeliveryOrdersLightByOrganization(System.Guid organizationId, DeliveryOrderLightInfo[] orders)
		{
			this.OrganizationId = organizationId;
			this.Orders = orders ?? throw new System.ArgumentNullException(nameof(orders));
		}
		
		[DataMember(IsRequired = true)]
		public System.Guid OrganizationId { get; set; }
		[DataMember(IsRequired = true)]
		public DeliveryOrderLightInfo[] Orders { get; set; }
	}
}
