using System;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces
{
    /// <summary>
    /// A modifier of an item or component
    /// </summary>
    public interface IModifierModel
    {
        string Name { get; }

        decimal Amount { get; }

        Guid ProductId { get; }

        Guid? ProductGroupId { get; }
    }
}
