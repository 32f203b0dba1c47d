/*
 * Payment whose additional data is narrowed by its parameter type to
 * ExternalPaymentAdditionalData.
 */
using System;
using System.Runtime.Serialization;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public class ExternalPayment : Payment
    {
        /// <summary>
        /// Unlike BraratroCardPayment, this adds no null check of its own, so a null
        /// additional-data argument is simply forwarded.
        /// </summary>
        public ExternalPayment(decimal sum, Guid paymentTypeId, bool isProcessedExternally, ExternalPaymentAdditionalData paymentAdditionalData, bool isFiscalizedExternally, bool isPrepay)
            : base(sum, paymentTypeId, isProcessedExternally, paymentAdditionalData, isFiscalizedExternally, isPrepay)
        {
        }
    }
}
