/*
 * Tips recorded as external, chosen by "External" in the TipsPayment paymentTypeKind. It has no
 * extra fields and always forwards null additional data to the base.
 */
using galveRio.OrdersService.Contracts.Front.Common;
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public class ExternalTipsPayment : TipsPayment
    {
        public ExternalTipsPayment(decimal sum, Guid paymentTypeId, Guid tipsTypeId, bool isProcessedExternally, bool isFiscalizedExternally, bool isPrepay)
            : base(sum, paymentTypeId, tipsTypeId, isProcessedExternally, null, isFiscalizedExternally, isPrepay)
        {
        }
    }
}
