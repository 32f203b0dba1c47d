// Stand-in for the front program's plug-in API (not the real thing): the dine-in members of an in-memory product item.
using System;
using Brarovo.Front.Api.Data.Orders;

namespace Brarovo.Front.Api.InMemory
{
    public partial class OrderProductItem
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public decimal Amount { get; set; }
        public IOrderGuestItem Guest { get; set; }
        public DateTime? PrintTime { get; set; }
        public bool Deleted { get; set; }
        public string DeletionComment { get; set; }
        public WriteoffOptions DeletionWriteoff { get; set; }

        internal OrderProductItem Copy() => (OrderProductItem)MemberwiseClone();
    }
}
