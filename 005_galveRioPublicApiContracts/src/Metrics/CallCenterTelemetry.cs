/*
 * Groups the call center actions of one employee. The constructor rejects a null actions array,
 * though an empty one passes.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Metrics
{
	[DataContract]
	public class CallCenterTelemetry
	{
		public CallCenterTelemetry(CallCenterAction[] actions, Guid employeeId)
		{
			Actions = actions ?? throw new ArgumentNullException(nameof(actions));
			EmployeeId = employeeId;
		}

		[DataMember(IsRequired = true)]
		public Guid EmployeeId { get; }

		[DataMember(IsRequired = true)]
		public CallCenterAction[] Actions { get; }
	}
}
