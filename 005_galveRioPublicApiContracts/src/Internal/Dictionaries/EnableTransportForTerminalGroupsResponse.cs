/*
 * Result of a transport change for terminal groups, keyed by terminal-group UOC ids instead of CRM
 * ids. Every property here is get-only.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	public class EnableTransportForTerminalGroupsResponse
	{
		public EnableTransportForTerminalGroupsResponse(
			Guid correlationId,
			Guid[] succededTerminalGroupUocIds,
			Guid[] failedTerminalGroupUocIds,
			string errorMessage)
		{
			CorrelationId = correlationId;
			// The succeeded and failed arrays are stored by reference, with no copy or null check,
			// so an absent list is null.
			SuccededTerminalGroupUocIds = succededTerminalGroupUocIds;
			FailedTerminalGroupUocIds = failedTerminalGroupUocIds;
			ErrorMessage = errorMessage;
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = false)]
		public Guid[] SuccededTerminalGroupUocIds { get; }

		[DataMember(IsRequired = false)]
		public Guid[] FailedTerminalGroupUocIds { get; }

		[DataMember(IsRequired = false)]
		public string ErrorMessage { get; }
	}
}
