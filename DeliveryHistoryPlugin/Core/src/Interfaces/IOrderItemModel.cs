/*
 * Base view of one item in a past delivery, with a command to add it.
 */
using System.Windows.Input;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces
{
    /// <summary>
    /// An item of an earlier delivery
    /// </summary>
    public interface IOrderItemModel
    {
        string Name { get; }

        decimal Amount { get; }

        IProductSize ProductSize { get; }

        bool IsAvailable { get; }

        string MultiString { get; }

        /// <summary>
        /// AddedMessage and AddedCounter are the only members here with setters.
        /// </summary>
        string AddedMessage { get; set; }

        int AddedCounter { get; set; }

        ICommand AddOrderItemToDeliveryCommand { get; }
    }
}
