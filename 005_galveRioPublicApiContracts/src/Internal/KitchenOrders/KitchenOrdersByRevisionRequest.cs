/*
 * Requests kitchen orders for several organizations, starting from a revision number.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
	[DataContract]
	public class KitchenOrdersByRevisionRequest : IByMultipleOrganizations
	{
		public KitchenOrdersByRevisionRequest(long startRevision, [NotNull] Guid[] organizationIds)
		{
			StartRevision = startRevision;
			// The organization array must be non-null, though an empty array passes. StartRevision
			// takes any long value.
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
		}

		[DataMember(IsRequired = true)]
		public long StartRevision { get; }

		[DataMember(IsRequired = true)]
		public Guid[] OrganizationIds { get; }
	}
}
