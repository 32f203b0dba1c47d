/*
 * Immutable request for active courier locations scoped to one organization and one terminal
 * group, both given as required Guids.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
	[DataContract]
	public class ActiveCourierLocationsByTerminalGroupRequest : IByOrganization
	{
		/// <summary>
		/// Guid.Empty is not rejected by the constructor.
		/// </summary>
		public ActiveCourierLocationsByTerminalGroupRequest(Guid organizationId, Guid terminalGroupId)
		{
			OrganizationId = organizationId;
			TerminalGroupId = terminalGroupId;
		}

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		[DataMember(IsRequired = true)]
		public Guid TerminalGroupId { get; }
	}
}
