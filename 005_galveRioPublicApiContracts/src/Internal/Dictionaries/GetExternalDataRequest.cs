/*
 * Request for external data scoped by an organization, by terminal groups, or by both.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	public class GetExternalDataRequest
	{
		public GetExternalDataRequest(Guid? organizationId, [CanBeNull] Guid[] terminalGroupIds)
		{
			// An organization id alone is enough. Without it, the terminal-group array must be
			// non-null and non-empty, so (null, empty array) throws while (null, one group id)
			// passes.
			if (!organizationId.HasValue)
			{
				if (terminalGroupIds == null || terminalGroupIds.Length == 0)
				{
					throw new ArgumentException("At least one terminalGroup or organization identifier is required.");
				}
			}
			
			OrganizationId = organizationId;
			TerminalGroupIds = terminalGroupIds;
		}

		[DataMember(IsRequired = false)]
		public Guid? OrganizationId { get; }

		[DataMember(IsRequired = false)]
		[CanBeNull]
		public Guid[] TerminalGroupIds { get; }
	}
}
