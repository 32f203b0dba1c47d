/*
 * Read-only view of a past delivery for the history window; RepeatOrderCommand is its one action.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces
{
    /// <summary>
    /// An earlier delivery of the customer
    /// </summary>
    public interface IDeliveryModel
    {
        int OrderNumber { get; }

        DateTime Date { get; }

        /// <summary>
        /// Entries may be IProductOrderItemModel or ICompoundOrderItemModel, both extending
        /// IOrderItemModel.
        /// </summary>
        IReadOnlyCollection<IOrderItemModel> OrderItems { get; }

        string DeliveryAddress { get; }

        decimal Sum { get; }

        string RepeatMessage { get; }

        bool IsAvailable { get; }

        ICommand RepeatOrderCommand { get; }
    }
}
