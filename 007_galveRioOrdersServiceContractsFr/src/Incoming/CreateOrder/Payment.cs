using System;
using System.Runtime.Serialization;
using galveRio.Common.Contracts;
using PaymentKind = galveRio.OrdersService.Contracts.Front.Common.PaymentItemType;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    /// <summary>
    /// The "paymentTypeKind" key picks CashPayment or CardPayment. This string set differs from the
    /// PaymentTypeKind enum.
    /// </summary>
    [DataContract]
    [KnownDerivedType(typeof(CashPayment), PaymentKind.Cash, PaymentKind.Property.Name)]
    [KnownDerivedType(typeof(CardPayment), PaymentKind.Card, PaymentKind.Property.Name)]
    public abstract class Payment
    {
        protected Payment(decimal sum, Guid paymentTypeId, bool isProcessedExternally)
        {
            Sum = sum;
            PaymentTypeId = paymentTypeId;
            IsProcessedExternally = isProcessedExternally;
        }

        [DataMember(IsRequired = true)]
        public decimal Sum { get; }

        [DataMember(IsRequired = true)]
        public Guid PaymentTypeId { get; }

        /// <summary>
        /// Optional here but required in the update contracts; an absent value reads as false.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool IsProcessedExternally { get; }
    }
}
