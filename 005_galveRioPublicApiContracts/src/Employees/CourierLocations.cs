/*
 * Immutable pairing of a courier id with its array of CoordinateInfo samples.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Employees
{
	[DataContract]
	public class CourierLocations
	{
		public CourierLocations(Guid courierId, [System.Diagnostics.CodeAnalysis.NotNull] CoordinateInfo[] locations)
		{
			CourierId = courierId;
			// A null locations array throws ArgumentNullException; an empty one is accepted.
			Locations = locations ?? throw new ArgumentNullException(nameof(locations));
		}

		[DataMember(IsRequired = true)]
		public Guid CourierId { get; }

		[DataMember(IsRequired = true)]
		public CoordinateInfo[] Locations { get; }
	}
}
