/*
 * Immutable request identifying an employee by organization, terminal group and employee id. All
 * three Guids are required in the contract and can be set only through the constructor.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
	[DataContract]
	public class ClosePersonalSessionRequest : IByOrganization
	{
		public ClosePersonalSessionRequest(Guid organizationId, Guid terminalGroupId, Guid employeeId)
		{
			OrganizationId = organizationId;
			TerminalGroupId = terminalGroupId;
			EmployeeId = employeeId;
		}

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		[DataMember(IsRequired = true)]
		public Guid TerminalGroupId { get; }

		[DataMember(IsRequired = true)]
		public Guid EmployeeId { get; }
	}
}
