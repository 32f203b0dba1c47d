/*
 * Payment line for updating an order's payments: payment type Guid, sum and external-processing
 * flag, all required. Unlike DeliveryPaymentItem, it has no name and uses the property names on
 * the wire.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.UpdateOrder
{
    [DataContract]
    public sealed class OrderPaymentItem
    {
        public OrderPaymentItem(Guid paymentTypeId, decimal sum, bool isProcessedExternally)
        {
            PaymentTypeId = paymentTypeId;
            Sum = sum;
            IsProcessedExternally = isProcessedExternally;
        }

        [DataMember(IsRequired = true)]
        public decimal Sum { get; }

        [DataMember(IsRequired = true)]
        public Guid PaymentTypeId { get; }
        
        [DataMember(IsRequired = true)]
        public bool IsProcessedExternally { get; private set; }
    }
}
