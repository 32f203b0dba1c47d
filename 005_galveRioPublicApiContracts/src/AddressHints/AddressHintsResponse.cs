/*
 * Carries a correlation id and an AddressHint array; the constructor throws ArgumentNullException
 * for a null array, though an empty array is accepted.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.AddressHints
{
	[DataContract]
	public class AddressHintsResponse
	{
		public AddressHintsResponse(Guid correlationId, AddressHint[] locations)
		{
			CorrelationId = correlationId;
			Locations = locations ?? throw new ArgumentNullException(nameof(locations));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public AddressHint[] Locations { get; }
	}
}
