using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces
{
    /// <summary>
    /// A product item with its modifiers
    /// </summary>
    public interface IProductOrderItemModel : IOrderItemModel
    {
        Guid ProductId { get; }

        IEnumerable<IModifierModel> Modifiers { get; }
    }
}
