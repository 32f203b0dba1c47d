// Stand-in for the front program's plug-in API (not the real thing): the order members the KDS balancer plug-in reads.
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Payments;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IOrder
    {
        decimal ProcessedPaymentsSum { get; }
        IReadOnlyList<IPaymentItem> Payments { get; }
    }
}
