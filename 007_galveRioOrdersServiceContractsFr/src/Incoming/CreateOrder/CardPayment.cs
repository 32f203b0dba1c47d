/*
 * Card payment that adds a card number to the sum, payment type Guid and external-processing flag
 * handled by Payment.
 */
using System;
using System.Runtime.Serialization;
using JetBrains.Annotations;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class CardPayment : Payment
    {
        public CardPayment(decimal sum, Guid paymentTypeId, bool isProcessedExternally, [NotNull] string number)
            : base(sum, paymentTypeId, isProcessedExternally)
        {
            // A null number throws ArgumentNullException, so Number is never null on a constructed
            // instance.
            Number = number ?? throw new ArgumentNullException(nameof(number));
        }

        [NotNull]
        [DataMember(IsRequired = false)]
        public string Number { get; }
    }
}
