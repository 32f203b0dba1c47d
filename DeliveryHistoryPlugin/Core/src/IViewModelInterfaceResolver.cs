using System;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.Core
{
    /// <summary>
    /// Maps a view model type to the view-model interface it is shown by
    /// </summary>
    public interface IViewModelInterfaceResolver
    {
        void Register(Type viewModelType, Type viewModelInterfaceType);

        Type GetInterface(Type viewModelType);
    }
}
