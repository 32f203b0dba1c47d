using System.Collections.Generic;
using System.Windows.Input;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces
{
    /// <summary>
    /// The window's view model: the customer's deliveries
    /// </summary>
    public interface IMainWindowViewModel : IViewModelBase<IMainWindowViewModel>
    {
        ICommand CloseCommand { get; }

        IEnumerable<IDeliveryModel> Deliveries { get; }
    }
}
