/*
 * Batch of ride updates with one maximum revision number; the constructor refuses a null array,
 * but an empty array passes.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.EmployeesService.Contracts.Front.FromFront
{
	[DataContract]
	public class SaveRidesRequest
	{
		public SaveRidesRequest(
			UpdateRideDto[] rides,
			long maxRevision)
		{
			Rides = rides ?? throw new ArgumentNullException(nameof(rides));
			MaxRevision = maxRevision;
		}

		[DataMember(IsRequired = true)]
		public UpdateRideDto[] Rides { get; }
		
		[DataMember(IsRequired = true)]
		public long MaxRevision { get; }
	}
}
