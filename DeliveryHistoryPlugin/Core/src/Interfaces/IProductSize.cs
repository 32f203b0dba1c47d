using System;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces
{
    /// <summary>
    /// A product size
    /// </summary>
    public interface IProductSize
    {
        string Name { get; }

        Guid Id { get; }
    }
}
