/*
 * Immutable response contract holding the correlation id, an optional resolved order location, the
 * allowed organization and terminal group items, and any reject causes.
 */
using System;
using System.Runtime.Serialization;
using galveRio.PublicApi.Contracts.Common;
using galveRio.PublicApi.Contracts.Deliveries.Common;

namespace galveRio.PublicApi.Contracts.BraratroWebAllowedDeliveryRestrictions
{
	[DataContract]
	public class GetAllowedRestrictionsResponse : IWithCorrelationId
	{
		public GetAllowedRestrictionsResponse(
			Guid correlationId,
			Coordinates orderLocation,
			[System.Diagnostics.CodeAnalysis.NotNull] AllowedItem[] allowedItems,
			RejectCause[] rejectCauses)
		{
			CorrelationId = correlationId;
			OrderLocation = orderLocation;
			// A null items array throws ArgumentNullException, so AllowedItems is never null; an
			// empty array is accepted.
			AllowedItems = allowedItems ?? throw new ArgumentNullException(nameof(allowedItems));
			RejectCauses = rejectCauses;
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public Coordinates OrderLocation { get; }

		[DataMember(IsRequired = true)]
		public AllowedItem[] AllowedItems { get; }

		/// <summary>
		/// RejectCauses may be null and is then omitted from serialized output.
		/// </summary>
		[DataMember(IsRequired = false, EmitDefaultValue = false)]
		public RejectCause[] RejectCauses { get; }
	}
}
