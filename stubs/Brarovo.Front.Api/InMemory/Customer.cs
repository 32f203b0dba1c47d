// Stand-in for the front program's plug-in API (not the real thing): a customer of the in-memory front.
using System;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class Customer : ICustomer
    {
        public Customer(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; }
    }
}
