// Stand-in for the front program's plug-in API (not the real thing): a guest of an in-memory order. Every snapshot of an order holds the
// same guest instances, so a guest compares equal across snapshots.
using System;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class OrderGuestItem : IOrderGuestItem
    {
        public OrderGuestItem(int rank, string name)
        {
            Rank = rank;
            Name = name;
        }

        public Guid Id { get; } = Guid.NewGuid();
        public int Rank { get; }
        public string Name { get; }
    }
}
