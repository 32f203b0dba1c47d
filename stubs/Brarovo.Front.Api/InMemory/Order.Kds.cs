// Stand-in for the front program's plug-in API (not the real thing): the payments of an in-memory order; what is paid is the sum of its payments.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api.Data.Payments;

namespace Brarovo.Front.Api.InMemory
{
    public partial class Order
    {
        public IReadOnlyList<IPaymentItem> Payments { get; set; } = Array.Empty<IPaymentItem>();

        public decimal ProcessedPaymentsSum => Payments.OfType<PaymentItem>().Sum(p => p.Sum);
    }
}
