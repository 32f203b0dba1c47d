/*
 * Answers a delivery-restriction check. The response states whether delivery is allowed and gives
 * the resolved address id and location. It also lists the terminal groups that can deliver, with
 * their durations, and the rejected groups with their reasons, alongside the caller's correlation
 * id.
 */
using galveRio.PublicApi.Contracts.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.DeliveryRestrictions.AllowedRestrictions
{
	[DataContract]
	public class GetAllowedRestrictionsResponse : IWithCorrelationId
	{
		public GetAllowedRestrictionsResponse(Guid correlationId, bool isAllowed, string rejectCause, string addressExternalId, OrderLocation location, AllowedItemWithDuration[] allowedItems, RejectItem[] rejectedItems)
		{
			CorrelationId = correlationId;
			// IsAllowed is stored independently of the arrays; the constructor does not derive it
			// from whether AllowedItems is empty.
			IsAllowed = isAllowed;
			RejectCause = rejectCause;
			AddressExternalId = addressExternalId;
			Location = location;
			// Both arrays must be non-null but either may be empty, so a rejected check can still
			// pass an empty AllowedItems array.
			AllowedItems = allowedItems ?? throw new ArgumentNullException(nameof(allowedItems));
			RejectedItems = rejectedItems ?? throw new ArgumentNullException(nameof(rejectedItems));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public bool IsAllowed { get; }

		/// <remarks>
		/// Если в запросе передано несколько групп групп терминалов - каокй-то <see cref="RejectCause"/> взять проблематично.
		/// <para>
		/// Взамен нужно использовать <see cref="RejectedItems"/>: <see cref="RejectItem.RejectHint"/>.
		/// </para>
		/// </remarks>
		[Obsolete("Deprecated, use " + nameof(RejectedItems) + "." + nameof(RejectItem.RejectHint) + " field instead.")]
		[DataMember(IsRequired = true)]
		public string RejectCause { get; }

		[DataMember(IsRequired = true)]
		public string AddressExternalId { get; }

		[DataMember(IsRequired = true)]
		public OrderLocation Location { get; }

		[DataMember(IsRequired = true)]
		public AllowedItemWithDuration[] AllowedItems { get; }

		[DataMember(IsRequired = true)]
		public RejectItem[] RejectedItems { get; }
	}
}
