/*
 * Carries an order Guid and the array of payment lines to apply to that order.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming
{
    [DataContract]
    public class UpdateOrderPaymentsRequest
    {
        public UpdateOrderPaymentsRequest(Guid orderId, [NotNull] OrderPaymentItem[] paymentItems)
        {
            OrderId = orderId;
            // A null array throws ArgumentNullException. An empty array is accepted, and its items
            // are not checked for null.
            PaymentItems = paymentItems ?? throw new ArgumentNullException(nameof(paymentItems));
        }

        [DataMember(IsRequired = true)]
        public Guid OrderId { get; }

        [NotNull]
        [DataMember(IsRequired = false)]
        public OrderPaymentItem[] PaymentItems { get; }
    }
}
