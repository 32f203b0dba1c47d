// Stand-in for the front program's plug-in API (not the real thing): the dine-in members of an in-memory order. The front keeps each
// order as a snapshot that it never changes once handed out: a change stores a copy with the next revision.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization.Sections;

namespace Brarovo.Front.Api.InMemory
{
    public partial class Order
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public int Number { get; set; }
        public OrderStatus Status { get; set; }
        public IReadOnlyList<ITable> Tables { get; set; } = Array.Empty<ITable>();
        public IReadOnlyList<IOrderGuestItem> Guests { get; set; } = Array.Empty<IOrderGuestItem>();
        public int EstimatedGuestsCount { get; set; }
        public Guid? GroupOrderId { get; set; }

        /// <summary>Grows with every change; an edit session made on an older revision is refused.</summary>
        public int Revision { get; set; }

        /// <summary>The next revision of this order (of the same kind, with all its members) with the given items.</summary>
        internal Order NextRevision(IEnumerable<IOrderRootItem> newItems)
        {
            var next = (Order)MemberwiseClone();
            next.items = newItems.ToList();
            next.Revision = Revision + 1;
            return next;
        }
    }
}
