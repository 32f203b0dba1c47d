/*
 * Immutable request naming an order to cancel within an organization, with optional ids for a
 * moved order, a cancel cause, a removal type and a write-off user.
 */
namespace galveRio.PublicApi.Contracts.Deliveries.Request
{
	using System;
	using System.Runtime.Serialization;
	
	using galveRio.Common.Contracts;
	using galveRio.PublicApi.Contracts.Common;
	
	[DataContract]
	public class CancelOrderRequest : IByOrganization
	{
		/// <summary>
		/// Stores each argument as given, with no checks. Only the organization and order ids are
		/// required members, and any of the four nullable ids may stay null.
		/// </summary>
		public CancelOrderRequest(System.Guid organizationId, System.Guid orderId, System.Guid? movedOrderId, System.Guid? cancelCauseId, System.Guid? removalTypeId, System.Guid? userIdForWriteoff)
		{
			this.OrganizationId = organizationId;
			this.OrderId = orderId;
			this.MovedOrderId = movedOrderId;
			this.CancelCauseId = cancelCauseId;
			this.RemovalTypeId = removalTypeId;
			this.UserIdForWriteoff = userIdForWriteoff;
		}
		
		[DataMember(IsRequired = true)]
		public System.Guid OrganizationId { get; }
		[DataMember(IsRequired = true)]
		public System.Guid OrderId { get; }
		[DataMember(IsRequired = false)]
		public System.Guid? MovedOrderId { get; }
		[DataMember(IsRequired = false)]
		[AllowedFromVersion(7, 7, 1)]
		public System.Guid? CancelCauseId { get; }
		[DataMember(IsRequired = false)]
		[AllowedFromVersion(7, 7, 1)]
		public System.Guid? RemovalTypeId { get; }
		[DataMember(IsRequired = false)]
		[AllowedFromVersion(7, 7, 1)]
		public System.Guid? UserIdForWriteoff { get; }
	}
}
