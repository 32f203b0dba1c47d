/*
 * Request body holding the organization IDs whose terminal groups are to be fetched; the
 * constructor throws on a null array, keeping the required member set.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Terminals
{
	[DataContract]
	public class GetTerminalGroupsByOrganizationsRequest : IByMultipleOrganizations
	{
		/// <summary>
		///     Create terminal request
		/// </summary>
		/// <param name="organizationIds">Organization identifiers</param>
		public GetTerminalGroupsByOrganizationsRequest(Guid[] organizationIds)
		{
			// Only null is rejected; an empty array passes.
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
		}

		/// <summary>
		///     Organization identifiers
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] OrganizationIds { get; }
	}
}
