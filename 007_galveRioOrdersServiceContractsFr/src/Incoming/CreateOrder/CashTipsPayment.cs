/*
 * Tips paid in cash, chosen by "Cash" in the TipsPayment discriminator. It adds no fields and
 * always passes null additional data to the base.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class CashTipsPayment : TipsPayment
    {
        public CashTipsPayment(decimal sum, Guid paymentTypeId, Guid tipsTypeId, bool isProcessedExternally, bool isFiscalizedExternally, bool isPrepay)
            : base(sum, paymentTypeId, tipsTypeId, isProcessedExternally, null, isFiscalizedExternally, isPrepay)
        {
            
        }
    }
}
