/*
 * Base of payments in a new order, holding the sum, payment type Guid and flags shared by all
 * kinds. The short constructor sets only the first three values. The long constructor chains to
 * it, then adds additional data and the fiscalization and prepay flags. Each subclass picks which
 * one to call; CashPayment and CardPayment use the short one.
 */
using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using galveRio.OrdersService.Contracts.Front.Common;
using PaymentKind = galveRio.OrdersService.Contracts.Front.Common.PaymentItemType;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    /// <summary>
    /// The "paymentTypeKind" key picks CashPayment, CardPayment, BraratroCardPayment or ExternalPayment.
    /// This string set differs from the PaymentTypeKind enum.
    /// </summary>
    [DataContract]
    [KnownDerivedType(typeof(CashPayment), PaymentKind.Cash, PaymentKind.Property.Name)]
    [KnownDerivedType(typeof(CardPayment), PaymentKind.Card, PaymentKind.Property.Name)]
    [KnownDerivedType(typeof(BraratroCardPayment), PaymentKind.BraratroCard, PaymentKind.Property.Name)]
    [KnownDerivedType(typeof(ExternalPayment), PaymentKind.External, PaymentKind.Property.Name)]
    public abstract class Payment
    {
        /// <summary>
        /// Leaves PaymentAdditionalData null and both IsFiscalizedExternally and IsPrepay false.
        /// </summary>
        protected Payment(decimal sum, Guid paymentTypeId, bool isProcessedExternally)
        {
            Sum = sum;
            PaymentTypeId = paymentTypeId;
            IsProcessedExternally = isProcessedExternally;
        }

        /// <summary>
        /// Runs the short constructor first, so Sum, PaymentTypeId and IsProcessedExternally are
        /// set before the three extra values.
        /// </summary>
        protected Payment(decimal sum, Guid paymentTypeId, bool isProcessedExternally, PaymentAdditionalData paymentAdditionalData, bool isFiscalizedExternally, bool isPrepay)
            : this(sum, paymentTypeId, isProcessedExternally)
        {
            PaymentAdditionalData = paymentAdditionalData;
            IsFiscalizedExternally = isFiscalizedExternally;
            IsPrepay = isPrepay;
        }

        /// <summary>
        /// Sum is not checked, so zero or negative amounts are stored as given.
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Sum { get; }

        [DataMember(IsRequired = true)]
        public Guid PaymentTypeId { get; }

        [DataMember(IsRequired = false)]
        public bool IsProcessedExternally { get; }

        /// <summary>
        /// Null for cash and card payments.
        /// </summary>
        [DataMember(IsRequired = false)]
        public PaymentAdditionalData PaymentAdditionalData { get; }

        [DataMember(IsRequired = false)]
        public bool IsFiscalizedExternally { get; }

        [DataMember(IsRequired = false)]
        public bool IsPrepay { get; }
    }
}
