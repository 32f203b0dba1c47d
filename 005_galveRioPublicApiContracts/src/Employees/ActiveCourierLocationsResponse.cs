/*
 * Immutable response carrying the correlation id and an array of
 * RmsItemsResponseWrapper<ActiveCourierLocation> entries.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
	[DataContract]
	public class ActiveCourierLocationsResponse : IWithCorrelationId
	{
		public ActiveCourierLocationsResponse(Guid correlationId, [System.Diagnostics.CodeAnalysis.NotNull] RmsItemsResponseWrapper<ActiveCourierLocation>[] activeCourierLocations)
		{
			CorrelationId = correlationId;
			// A null array throws ArgumentNullException, so ActiveCourierLocations is never null;
			// an empty array is allowed.
			ActiveCourierLocations = activeCourierLocations ?? throw new ArgumentNullException(nameof(activeCourierLocations));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public RmsItemsResponseWrapper<ActiveCourierLocation>[] ActiveCourierLocations { get; }
	}
}
