/*
 * Payment whose additional data is narrowed by its parameter type to the card lookup data.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public class BraratroCardPayment : Payment
    {
        public BraratroCardPayment(decimal sum, Guid paymentTypeId, bool isProcessedExternally, BraratroCardPaymentAdditionalData paymentAdditionalData, bool isFiscalizedExternally, bool isPrepay) : base(sum, paymentTypeId, isProcessedExternally, paymentAdditionalData, isFiscalizedExternally, isPrepay)
        {
            // This check runs only after the base constructor has already received the value,
            // because the base call always executes first. A null argument therefore reaches
            // Payment before this throws.
            if (paymentAdditionalData == null) {
                throw new ArgumentNullException(nameof(paymentAdditionalData));
            }
        }
    }
}
