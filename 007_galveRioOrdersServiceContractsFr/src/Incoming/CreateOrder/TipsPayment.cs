/*
 * Abstract base for tips, which is a Payment with an extra tips type id. The paymentTypeKind
 * property picks the Cash, Card or External subtype when data is read polymorphically.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.OrdersService.Contracts.Front.Common;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    [KnownDerivedType(typeof(CashTipsPayment), "Cash", "paymentTypeKind")]
    [KnownDerivedType(typeof(CardTipsPayment), "Card", "paymentTypeKind")]
    [KnownDerivedType(typeof(ExternalTipsPayment), "External", "paymentTypeKind")]
    public abstract class TipsPayment : Payment
    {
        /// <summary>
        /// The sum, flags and additional data all go to Payment, and only TipsTypeId is kept here.
        /// Guid.Empty is accepted.
        /// </summary>
        public TipsPayment(decimal sum, Guid paymentTypeId, Guid tipsTypeId, bool isProcessedExternally, PaymentAdditionalData paymentAdditionalData, bool isFiscalizedExternally, bool isPrepay)
            : base(sum, paymentTypeId, isProcessedExternally, paymentAdditionalData, isFiscalizedExternally, isPrepay)
        {
            TipsTypeId = tipsTypeId;
        }
        
        /// <summary>
        /// This is a non-nullable Guid, so a missing value reads as Guid.Empty even though the
        /// member is not required.
        /// </summary>
        [DataMember(IsRequired = false)]
        public Guid TipsTypeId { get; }
    }
}
