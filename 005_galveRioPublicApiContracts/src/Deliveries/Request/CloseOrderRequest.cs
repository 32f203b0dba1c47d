/*
 * Base close request carrying the required organization and order ids; the delivery and table
 * variants derive from it and pass both ids through its constructor.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.PublicApi.Contracts.Common;
	
	[DataContract]
	public class CloseOrderRequest : IByOrganization
	{
		public CloseOrderRequest(System.Guid organizationId, System.Guid orderId)
		{
			this.OrganizationId = organizationId;
			this.OrderId = orderId;
		}
		
		[DataMember(IsRequired = true)]
		public System.Guid OrganizationId { get; }
		[DataMember(IsRequired = true)]
		public System.Guid OrderId { get; }
	}
}
