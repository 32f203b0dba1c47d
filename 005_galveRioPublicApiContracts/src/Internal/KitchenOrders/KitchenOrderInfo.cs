/*
 * Envelope for one kitchen order, holding its id, terminal group UOC id, organization id, a long
 * timestamp and a deletion flag.
 */
using System;
using System.Runtime.Serialization;

using JetBrains.Annotations;

namespace galveRio.PublicApi.Contracts.Internal.KitchenOrders
{
	/// <summary>
	/// Контейнер для заказа на кухне.
	/// </summary>
	[DataContract]
	public class KitchenOrderInfo
	{
		public KitchenOrderInfo(
			Guid id,
			Guid terminalGroupUocId,
			Guid organizationId,
			long timestamp,
			[CanBeNull] KitchenOrder kitchenOrder,
			bool isDeleted)
		{
			Id = id;
			TerminalGroupUocId = terminalGroupUocId;
			OrganizationId = organizationId;
			Timestamp = timestamp;
			// The order body is nullable and optional on the wire. An entry can therefore carry
			// its identifiers and IsDeleted with no KitchenOrder attached.
			KitchenOrder = kitchenOrder;
			IsDeleted = isDeleted;
		}

		[DataMember(IsRequired = true)]
		public Guid Id { get; }

		[DataMember(IsRequired = true)]
		public Guid TerminalGroupUocId { get; }

		[DataMember(IsRequired = true)]
		public Guid OrganizationId { get; }

		[DataMember(IsRequired = true)]
		public long Timestamp { get; }

		[DataMember(IsRequired = false)]
		[CanBeNull]
		public KitchenOrder KitchenOrder { get; }

		[DataMember(IsRequired = true)]
		public bool IsDeleted { get; }
	}
}
