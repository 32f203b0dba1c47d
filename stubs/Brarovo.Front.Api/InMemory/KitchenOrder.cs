// Stand-in for the front program's plug-in API (not the real thing): a kitchen order of the in-memory front. The front keeps it without its external data and
// hands out copies, so what a plug-in holds never changes under it.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Kitchen;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization.Sections;

namespace Brarovo.Front.Api.InMemory
{
    public partial class KitchenOrder : IKitchenOrder
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public int Number { get; set; }
        public Guid BaseOrderId { get; set; }
        public Guid? GroupKitchenOrderId { get; set; }
        public string OriginName { get; set; }
        public IOrderType OrderType { get; set; }
        public ITable Table { get; set; }
        public IReadOnlyList<IKitchenOrderCookingItem> Items { get; set; } = Array.Empty<IKitchenOrderCookingItem>();
        public IReadOnlyDictionary<string, string> ExternalData { get; set; }

        internal KitchenOrder Copy() => (KitchenOrder)MemberwiseClone();
    }
}
