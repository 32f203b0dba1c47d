// Stand-in for the front program's plug-in API (not the real thing): a payment type of the in-memory front.
using System;
using Brarovo.Front.Api.Data.Payments;

namespace Brarovo.Front.Api.InMemory
{
    public partial class PaymentType : IPaymentType
    {
        public Guid Id { get; } = Guid.NewGuid();
    }
}
