using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Terminals
{
	/// <summary>
	///     Represents request for checking whether terminal groups are online
	/// </summary>
	[DataContract]
	public class TerminalGroupsIsAliveRequest : IByMultipleOrganizations
	{
		/// <summary>
		///     Create request
		/// </summary>
		public TerminalGroupsIsAliveRequest(Guid? organizationId, Guid[] organizationIds, Guid[] terminalGroupIds)
		{
			// At least one source of organization is needed: the obsolete single ID or a non-empty
			// array.
			if (organizationId == null)
				if (organizationIds == null || organizationIds.Length == 0)
					throw new ArgumentException("At least one organization identifier is required.");
			// A non-empty array wins even if organizationId is also given. The single ID is never
			// stored in OrganizationId, so that property stays null on requests built here.
			OrganizationIds = organizationIds != null && organizationIds.Length > 0 ? organizationIds : new Guid[] {organizationId.Value};
			// Terminal group IDs must be non-null; an empty array is accepted.
			TerminalGroupIds = terminalGroupIds ?? throw new ArgumentNullException(nameof(terminalGroupIds));
		}

		/// <summary>
		///     Organization id which terminal group belongs to. Deprecated, use OrganizationIds.
		/// </summary>
		[Obsolete("Deprecated, use \"organizationIds\".")]
		[DataMember(IsRequired = false)]
		public Guid? OrganizationId { get; }

		/// <summary>
		///     ID organizations. Required if TerminalGroupIds are specified
		/// </summary>
		[DataMember(IsRequired = false)]
		public Guid[] OrganizationIds { get; }

		/// <summary>
		///     Array of ID terminal groups
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] TerminalGroupIds { get; }
	}
}
