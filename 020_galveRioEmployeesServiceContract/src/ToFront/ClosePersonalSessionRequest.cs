/*
 * Carries a single required employee id; unlike OpenPersonalSessionRequest, it has no role.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
	[DataContract]
	public class ClosePersonalSessionRequest
	{
		public ClosePersonalSessionRequest(
			Guid employeeId)
		{
			EmployeeId = employeeId;
		}

		[DataMember(IsRequired = true)]
		public Guid EmployeeId { get; }
	}
}
