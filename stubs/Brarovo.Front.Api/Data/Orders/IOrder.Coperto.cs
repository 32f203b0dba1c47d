// Stand-in for the front program's plug-in API (not the real thing): the order members the coperto plug-in reads.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Organization.Sections;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IOrder
    {
        Guid Id { get; }
        int Number { get; }
        OrderStatus Status { get; }
        IReadOnlyList<ITable> Tables { get; }
        IReadOnlyList<IOrderGuestItem> Guests { get; }
        int EstimatedGuestsCount { get; }
        Guid? GroupOrderId { get; }
    }
}
