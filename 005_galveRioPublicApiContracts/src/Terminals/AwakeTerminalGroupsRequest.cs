using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Terminals
{
	/// <summary>
	/// Request to wake terminal groups. Both arrays must be non-null, and the groups are matched
	/// within the listed organizations.
	/// </summary>
	[DataContract]
	public class AwakeTerminalGroupsRequest : IByMultipleOrganizations
	{
		public AwakeTerminalGroupsRequest(Guid[] organizationIds, Guid[] terminalGroupIds)
		{
			OrganizationIds = organizationIds ?? throw new ArgumentNullException(nameof(organizationIds));
			// Empty arrays pass this check; only null throws.
			TerminalGroupIds = terminalGroupIds ?? throw new ArgumentNullException(nameof(terminalGroupIds));
		}

		/// <summary>
		///     ID organizations. Required if TerminalGroupIds are specified
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] OrganizationIds { get; }

		/// <summary>
		///     Array of ID terminal groups
		/// </summary>
		[DataMember(IsRequired = true)]
		public Guid[] TerminalGroupIds { get; }
	}
}
