/*
 * Cash payment with no fields of its own. It calls the short Payment constructor, so the
 * additional data stays null.
 */
using System;
using System.Runtime.Serialization;

namespace galveRio.OrdersService.Contracts.Front.Incoming.CreateOrder
{
    [DataContract]
    public sealed class CashPayment : Payment
    {
        public CashPayment(decimal sum, Guid paymentTypeId, bool isProcessedExternally)
            : base(sum, paymentTypeId, isProcessedExternally)
        {
        }
    }
}
