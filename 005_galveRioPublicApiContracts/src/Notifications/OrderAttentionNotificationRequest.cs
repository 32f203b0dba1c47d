/*
 * Notification that an order needs attention, carrying the order reference and free text;
 * DeliveryAttentionNotificationRequest derives from it without adding anything.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Notifications
{
	[DataContract]
	public class OrderAttentionNotificationRequest : SendNotificationRequest
	{
		public OrderAttentionNotificationRequest(Guid organizationId,
			string orderSource,
			Guid orderId,
			string additionalInfo) : base(organizationId)
		{
			// Both strings must be non-null, but an empty string passes; orderId is kept even when
			// it is Guid.Empty.
			OrderSource = orderSource ?? throw new ArgumentNullException(nameof(orderSource));
			OrderId = orderId;
            AdditionalInfo = additionalInfo ?? throw new ArgumentNullException(nameof(additionalInfo));
		}

		[DataMember(IsRequired = true)]
		public string OrderSource { get; }

		[DataMember(IsRequired = true)]
		public Guid OrderId { get; }

		[DataMember(IsRequired = true)]
		public string AdditionalInfo { get; }
	}
}
