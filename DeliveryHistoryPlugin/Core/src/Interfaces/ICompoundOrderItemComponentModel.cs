using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces
{
    /// <summary>
    /// One component of a compound item
    /// </summary>
    public interface ICompoundOrderItemComponentModel
    {
        string Name { get; }

        Guid ProductId { get; }

        IEnumerable<IModifierModel> Modifiers { get; }
    }
}
