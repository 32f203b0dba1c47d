// Stand-in for the front program's plug-in API (not the real thing): the product item members the coperto plug-in reads.
using System;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IOrderProductItem
    {
        bool Deleted { get; }
        decimal Amount { get; }
        IOrderGuestItem Guest { get; }
        DateTime? PrintTime { get; }
    }
}
