/*
 * Immutable response carrying the correlation id and an array of
 * RmsItemsResponseWrapper<CourierLocations> entries.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Employees
{
	[DataContract]
	public class CourierLocationsByTimeOffsetResponse : IWithCorrelationId
	{
		public CourierLocationsByTimeOffsetResponse(Guid correlationId, [System.Diagnostics.CodeAnalysis.NotNull] RmsItemsResponseWrapper<CourierLocations>[] courierLocations)
		{
			CorrelationId = correlationId;
			// A null array throws ArgumentNullException, so CourierLocations is never null, though
			// it may be empty.
			CourierLocations = courierLocations ?? throw new ArgumentNullException(nameof(courierLocations));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public RmsItemsResponseWrapper<CourierLocations>[] CourierLocations { get; }
	}
}
