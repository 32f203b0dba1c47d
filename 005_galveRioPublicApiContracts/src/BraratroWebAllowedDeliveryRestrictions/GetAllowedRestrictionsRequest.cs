/*
 * Immutable request contract describing an order to be checked: target organizations, an optional
 * completion deadline, a delivery point, the service type and a delivery sum.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Request.CreateOrder;

namespace galveRio.PublicApi.Contracts.BraratroWebAllowedDeliveryRestrictions
{
	[DataContract]
	public class GetAllowedRestrictionsRequest : IMaybeByMultipleOrganizations
	{
		public GetAllowedRestrictionsRequest(Guid[] organizationIds, DateTime? completeBefore, DeliveryPoint deliveryPoint,
			OrderServiceType orderServiceType, decimal? deliverySum)
		{
			OrganizationIds = organizationIds;
			CompleteBefore = completeBefore;
			OrderServiceType = orderServiceType;
			DeliveryPoint = deliveryPoint;
			DeliverySum = deliverySum;
		}

		/// <summary>
		/// OrganizationIds is optional here and is not null-checked, so a null list passes through
		/// unchanged.
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid[] OrganizationIds { get; }

		[DataMember(IsRequired = false)]
		public DateTime? CompleteBefore { get; }

		[DataMember(IsRequired = false)]
		public DeliveryPoint DeliveryPoint { get; }

		/// <summary>
		/// OrderServiceType is the only member marked required; every nullable member may be null.
		/// </summary>
		[DataMember(IsRequired = true)]
		public OrderServiceType OrderServiceType { get; }

		[DataMember(IsRequired = false)]
		public decimal? DeliverySum { get; }
	}
}
