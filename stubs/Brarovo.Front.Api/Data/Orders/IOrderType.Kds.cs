// Stand-in for the front program's plug-in API (not the real thing): the order type's id, which the KDS balancer plug-in filters by.
using System;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface IOrderType
    {
        Guid Id { get; }
    }
}
