/*
 * Top-level light orders response holding a correlation id, a maximum revision number and the
 * orders grouped per organization.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Response.Light
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.PublicApi.Contracts.Common;
	
	[DataContract]
	public class GetDeliveryOrdersLightResponse : IWithCorrelationId
	{
		/// <summary>
		/// Only the grouping array is null-checked; an empty array is accepted, and maxRevision is
		/// stored as any Int64 value without range checks.
		/// </summary>
		public GetDeliveryOrdersLightResponse(System.Guid correlationId, System.Int64 maxRevision, DeliveryOrdersLightByOrganization[] ordersByOrganizations)
		{
			this.CorrelationId = correlationId;
			this.MaxRevision = maxRevision;
			this.OrdersByOrganizations = ordersByOrganizations ?? throw new System.ArgumentNullException(nameof(ordersByOrganizations));
		}
		
		[DataMember(IsRequired = true)]
		public System.Guid CorrelationId { get; }
		[DataMember(IsRequired = true)]
		public System.Int64 MaxRevision { get; }
		[DataMember(IsRequired = true)]
		public DeliveryOrdersLightByOrganization[] OrdersByOrganizations { get; }
	}
}
