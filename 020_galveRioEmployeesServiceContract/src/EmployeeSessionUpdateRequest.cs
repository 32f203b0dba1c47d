/*
 * Immutable message pairing a terminal group and an employee with an opened flag, a timestamp and
 * an optional role id; the constructor rejects a null group or user.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front
{
	[DataContract]
	public class EmployeeSessionUpdateRequest
	{
		public EmployeeSessionUpdateRequest(
			TerminalGroup terminalGroup,
			Employee user,
			bool opened,
			long timestamp,
			Guid? roleId = null)
		{
			TerminalGroup = terminalGroup ?? throw new ArgumentNullException(nameof(terminalGroup));
			User = user ?? throw new ArgumentNullException(nameof(user));
			Opened = opened;
			Timestamp = timestamp;
			RoleId = roleId;
		}

		[DataMember(IsRequired = true)]
		public TerminalGroup TerminalGroup { get; }

		[DataMember(IsRequired = true)]
		public Employee User { get; }

		[DataMember(IsRequired = true)]
		public bool Opened { get; }
		
		[DataMember(IsRequired = true)]
		public long Timestamp { get; }

		/// <summary>
		/// A null RoleId, which is the constructor default, is left out of the output rather than
		/// written as null.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public Guid? RoleId { get; }
	}
}
