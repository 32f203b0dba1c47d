/*
 * Selects organizations and terminal groups by Guid for a last-active-date lookup.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Integration
{
	[DataContract]
	public class GetLastActiveDatesRequest
	{
		/// <summary>
		/// Both arrays are optional and stored unchecked, so either may be null or empty.
		/// </summary>
		public GetLastActiveDatesRequest(Guid[] organizationIds, Guid[] terminalGroupIds)
		{
			OrganizationIds = organizationIds;
			TerminalGroupIds = terminalGroupIds;
		}

		[DataMember(IsRequired = false)]
		public Guid[] OrganizationIds { get; }

		[DataMember(IsRequired = false)]
		public Guid[] TerminalGroupIds { get; }
	}
}
