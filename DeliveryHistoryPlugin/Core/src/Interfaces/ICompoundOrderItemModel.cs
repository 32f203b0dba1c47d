using System;
using System.Collections.Generic;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces
{
    /// <summary>
    /// A compound item: two components and their common modifiers
    /// </summary>
    public interface ICompoundOrderItemModel : IOrderItemModel
    {
        ICompoundOrderItemComponentModel PrimaryComponent { get; }

        ICompoundOrderItemComponentModel SecondaryComponent { get; }

        IEnumerable<IModifierModel> CommonModifiers { get; }

        Guid? CompoundTemplateId { get; }
    }
}
