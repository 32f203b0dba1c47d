/*
 * Answers a full mobile sync with fully described orders, partial updates and an optional error
 * text, plus a correlation Guid.
 */
using galveRio.PublicApi.Contracts.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Mobile.Delivery
{
	public class FullSyncMobileResponse : IWithCorrelationId
	{
		/// <summary>
		/// Both order arrays are rejected when null, so a reply with nothing to send passes empty
		/// arrays. The error text may be null.
		/// </summary>
		public FullSyncMobileResponse(Guid correlationId, DeliveryOrder[] fullDescOrders, UpdateDeliveryOrder[] partiallyDescOrders, string error)
		{
			CorrelationId = correlationId;
			FullDescOrders = fullDescOrders ?? throw new ArgumentNullException(nameof(fullDescOrders));
			PartiallyDescOrders = partiallyDescOrders ?? throw new ArgumentNullException(nameof(partiallyDescOrders));
			Error = error;
		}

		/// <summary>
		/// CorrelationId has no DataMember attribute, unlike the other three properties.
		/// </summary>
		public Guid CorrelationId { get; }

		[DataMember(IsRequired = true)]
		public DeliveryOrder[] FullDescOrders { get; }

		[DataMember(IsRequired = true)]
		public UpdateDeliveryOrder[] PartiallyDescOrders { get; }

		/// <summary>
		/// Код и описание ошибки, если информация курьером не получена.
		/// </summary>
		[DataMember(IsRequired = false)]
		public string Error { get; }
	}
}
