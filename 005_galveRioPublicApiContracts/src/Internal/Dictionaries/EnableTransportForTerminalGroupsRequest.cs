/*
 * Request to switch transport for terminal groups chosen by UOC ids and/or CRM ids. It carries
 * either the older boolean flag or the newer status value.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Internal.Dictionaries
{
	[DataContract]
	public class EnableTransportForTerminalGroupsRequest
	{
		public EnableTransportForTerminalGroupsRequest(Guid[] terminalGroupUocIds, string[] crmIds, bool? isEnabledForTransport, TerminalGroupTransportStatus? transportStatus)
		{
			// At least one of the two nullable settings must be present. For example, passing null
			// for both throws, while passing only a status is accepted; the id arrays are not
			// checked and may both be null.
			if (!isEnabledForTransport.HasValue && !transportStatus.HasValue)
			{
				throw new ArgumentException($"One of this fields required: {nameof(isEnabledForTransport)} or {nameof(transportStatus)}.");
			}

			TerminalGroupUocIds = terminalGroupUocIds;
			CrmIds = crmIds;
			IsEnabledForTransport = isEnabledForTransport;
			TransportStatus = transportStatus;
		}

		[DataMember(IsRequired = false)]
		public Guid[] TerminalGroupUocIds { get; }

		[DataMember(IsRequired = false)]
		public string[] CrmIds { get; }

		/// <summary>
		/// This member is marked obsolete in favour of TransportStatus, yet either one alone
		/// satisfies the constructor check.
		/// </summary>
		[Obsolete("Deprecated, use TransportStatus field instead.")]
		[DataMember(IsRequired = false)]
		public bool? IsEnabledForTransport { get; }

		[DataMember(IsRequired = false)]
		public TerminalGroupTransportStatus? TransportStatus { get; }
	}
}
