using galveRio.PublicApi.Contracts.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions.AllowedRestrictions
{
	[DataContract]
	public class GetAllowedRestrictionsRequest : IByMultipleOrganizations
	{
		/// <summary>
		/// Accepts the old single organization id or the newer array of ids.
		/// </summary>
		public GetAllowedRestrictionsRequest(Guid? organizationId, Guid[] organizationIds, RestrictionsAddress deliveryAddress, OrderLocation orderLocation, RestrictionsOrderItem[] orderItems, bool isCourierDelivery, DateTime? deliveryDate, decimal? deliverySum, decimal? discountSum)
		{
			// At least one id is needed: a non-null single id or a non-empty array.
			if (organizationId == null && (organizationIds == null || organizationIds.Length == 0))
			{
				throw new ArgumentException("At least one organization identifier is required.");
			}
			// The array wins over the single id, even when both are given. The cast is safe here
			// only because the check above ensures a single id exists when the array is null or
			// empty; an empty array falls back to the single id.
			Guid[] resolvedOrganizationIds = (organizationIds != null && organizationIds.Length > 0) ? organizationIds : new[] { (Guid)organizationId };
			OrganizationIds = resolvedOrganizationIds;
			DeliveryAddress = deliveryAddress;
			OrderLocation = orderLocation;
			// Missing items become an empty array, so readers need no null check.
			OrderItems = orderItems ?? Array.Empty<RestrictionsOrderItem>();
			IsCourierDelivery = isCourierDelivery;
			DeliveryDate = deliveryDate;
			DeliverySum = deliverySum;
			DiscountSum = discountSum;
		}

		[Obsolete("Deprecated, use " + nameof(OrganizationIds) + ".")]
        [DataMember(IsRequired = false)]
		public Guid? OrganizationId { get; }

		[DataMember(IsRequired = false)]
		public Guid[] OrganizationIds { get; }

		[DataMember(IsRequired = false)]
		public RestrictionsAddress DeliveryAddress { get; }

		[DataMember(IsRequired = false)]
		public OrderLocation OrderLocation { get; }

		[DataMember(IsRequired = false)]
		public RestrictionsOrderItem[] OrderItems { get; }

		[DataMember(IsRequired = true)]
		public bool IsCourierDelivery { get; }

		[DataMember(IsRequired = false)]
		public DateTime? DeliveryDate { get; }

		[DataMember(IsRequired = false)]
		public decimal? DeliverySum { get; }

		[DataMember(IsRequired = false)]
		public decimal? DiscountSum { get; }
	}
}
