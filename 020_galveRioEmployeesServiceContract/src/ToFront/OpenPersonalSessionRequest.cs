/*
 * Employee id with an optional role id; a null RoleId is still written as null, because the member
 * keeps the default emit setting.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
	[DataContract]
	public class OpenPersonalSessionRequest
	{
		public OpenPersonalSessionRequest(
            Guid employeeId,
            Guid? roleId)
		{
			EmployeeId = employeeId;
			RoleId = roleId;
		}

		[DataMember(IsRequired = true)]
		public Guid EmployeeId { get; }
		
		[DataMember(IsRequired = false)]
		public Guid? RoleId { get; }
	}
}
