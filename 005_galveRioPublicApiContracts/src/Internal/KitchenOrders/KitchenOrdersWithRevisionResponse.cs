/*
 * Kitchen order entries returned together with a correlation id and a MaxRevision value.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using galveRio.PublicApi.Contracts.Common;

namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
	[DataContract]
	public class KitchenOrdersWithRevisionResponse : IWithCorrelationId
	{
		public KitchenOrdersWithRevisionResponse(
			Guid correlationId,
			long maxRevision,
			[NotNull] KitchenOrderInfo[] kitchenOrders)
		{
			CorrelationId = correlationId;
			// MaxRevision is a long, like StartRevision in KitchenOrdersByRevisionRequest, so it
			// can be passed back as the next start. Nothing here ties it to the entries'
			// timestamps.
			MaxRevision = maxRevision;
			KitchenOrders = kitchenOrders ?? throw new ArgumentNullException(nameof(kitchenOrders));
		}

		[DataMember(IsRequired = true)]
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public long MaxRevision { get; }

		[DataMember(IsRequired = true)]
		public KitchenOrderInfo[] KitchenOrders { get; }
	}
}
