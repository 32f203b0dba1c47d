/*
 * Delivery variant of the order attention notification; it adds no members and forwards all four
 * arguments, so the base null checks on orderSource and additionalInfo apply.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.PublicApi.Contracts.Notifications
{
	[DataContract]
    public class DeliveryAttentionNotificationRequest : OrderAttentionNotificationRequest
    {
        public DeliveryAttentionNotificationRequest(Guid organizationId,
            string orderSource,
            Guid orderId,
            string additionalInfo)
            : base(organizationId, orderSource, orderId, additionalInfo)
        {
        }
    }
}
