using System.ComponentModel;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces
{
    /// <summary>
    /// A view model the plug-in window shows
    /// </summary>
    public interface IViewModelBase : INotifyPropertyChanged
    {
        string Title { get; }

        object PopupContent { get; }
    }
}
