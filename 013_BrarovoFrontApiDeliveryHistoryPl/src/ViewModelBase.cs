using Brarovo.Front.Api.DeliveryHistoryPlugin.Core;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Core.SimpleIoC;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels
{
    /// <summary>
    /// Base class for all ViewModel with notification for UI about it's changes
    /// </summary>
    public abstract class ViewModelBase<T> : BindableBase, IViewModelBase<T>, IViewModelBase
        where T : IViewModelBase<T>
    {
        /// <summary>
        /// Creates an instance of <see cref="ViewModelBase{T}"/>
        /// </summary>
        protected ViewModelBase()
        {
            // Each construction registers the concrete type against T. The container must already
            // resolve IViewModelInterfaceResolver before any view model is created.
            ContainerService.Instance.Resolve<IViewModelInterfaceResolver>().Register(GetType(), typeof(T));
        }

        /// <summary>
        /// Common title for application view window
        /// </summary>
        public abstract string Title { get; set; }


        private object popupContent;
        /// <summary>
        /// Content for popup emulation
        /// </summary>
        public object PopupContent
        {
            get => popupContent;
            // Only derived classes can change the popup content.
            protected set
            {
                // The static Equals handles nulls and skips the event when the content is
                // unchanged.
                if (Equals(value, popupContent))
                {
                    return;
                }
                popupContent = value;
                RaisePropertyChanged();
            }
        }
    }
}
