// Stand-in for the front program's plug-in API (not the real thing): the customer of a delivery order.
using System;

namespace Brarovo.Front.Api.Data.Orders
{
    public partial interface ICustomer
    {
        Guid Id { get; }
    }
}
