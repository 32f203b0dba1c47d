/*
 * Batch of RideChanges with log text; a null changes array is rejected, while a null LogInfo is
 * accepted and written as null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front.ToFront
{
	[DataContract]
	public class UpdateRidesRequest
	{
		public UpdateRidesRequest(
			RideChanges[] changes,
			string logInfo)
		{
			Changes = changes ?? throw new ArgumentNullException(nameof(changes));
			LogInfo = logInfo;
		}

		[DataMember(IsRequired = true)]
		public RideChanges[] Changes { get; }
		
		[DataMember(IsRequired = true)]
		public string LogInfo { get; }
	}
}
