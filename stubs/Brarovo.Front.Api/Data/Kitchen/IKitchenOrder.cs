// Stand-in for the front program's plug-in API (not the real thing): a kitchen order: the dishes of an order as the kitchen cooks them, with the external data plug-ins store on it.
using System;
using System.Collections.Generic;
using Brarovo.Front.Api.Data.Orders;
using Brarovo.Front.Api.Data.Organization.Sections;

namespace Brarovo.Front.Api.Data.Kitchen
{
    public partial interface IKitchenOrder
    {
        Guid Id { get; }
        int Number { get; }
        Guid BaseOrderId { get; }
        Guid? GroupKitchenOrderId { get; }
        string OriginName { get; }
        IOrderType OrderType { get; }
        ITable Table { get; }
        IReadOnlyList<IKitchenOrderCookingItem> Items { get; }
        /// <summary>Filled only when the kitchen orders are asked for with their external data, else null.</summary>
        IReadOnlyDictionary<string, string> ExternalData { get; }
    }
}
