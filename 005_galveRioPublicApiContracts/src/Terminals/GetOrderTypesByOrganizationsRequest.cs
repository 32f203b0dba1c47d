/*
 * Request body holding the organization IDs for an order-types lookup; the constructor throws on a
 * null array so the required member is set.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Terminals
{
	[DataContract]
	public class GetOrderTypesByOrganizationsRequest : IByMultipleOrganizations
	{
		/// <summary>
		///     Create terminal request
		/// </summary>
		/// <param name="organizationIds">Organization identifiers</param>
		public GetOrderTypesByOrganizationsRequest(Guid[] organizationIds)
		{
			// An empty array is accepted; only null throws.
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
		}

		/// <summary>
		///     Organization identifiers
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] OrganizationIds { get; }
	}
}
