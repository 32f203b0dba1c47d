using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels
{
    /// <summary>
    /// Implements the INotifyPropertyChanged interface and exposes a RaisePropertyChanged method for derived classes to raise the PropertyChange event.
    /// </summary>
    public abstract class BindableBase : INotifyPropertyChanged
    {

        /// <summary>Occurs when a property value changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises this object's PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The property that has a new value.</param>
        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null check makes raising with no subscribers a no-op. CallerMemberName fills in
            // the calling property's name when no argument is given.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected BindableBase() {}
    }
}
