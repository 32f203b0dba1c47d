/*
 * View model for the history window. It exposes the list of deliveries, a localized title and a
 * close command. Its base constructor registers this type against IMainWindowViewModel with the
 * interface resolver.
 */
using System.Collections.Generic;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Interfaces;
using Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Commands;
using System.Windows.Input;
using Brarovo.Front.Api.DeliveryHistoryPlugin.Localization;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels
{
    /// <summary>
    /// ViewModel for the application window
    /// </summary>
    public class MainWindowViewModel : ViewModelBase<IMainWindowViewModel>, IMainWindowViewModel
    {
        /// <summary>
        /// Creates new <see cref="MainWindowViewModel"/>
        /// </summary>
        public MainWindowViewModel(IEnumerable<IDeliveryModel> deliveries)
        {
            Deliveries = deliveries;
        }
        
        /// <summary>
        /// Defaults to the localized window title; callers may replace it.
        /// </summary>
        public override string Title { get; set; } = UIResources.MainWindowTitle;

        #region Commands

        /// <summary>
        /// No action is supplied, so executing only closes the window passed as the command
        /// parameter. CanExecute is always true.
        /// </summary>
        public ICommand CloseCommand { get; } = new ExitWindowAfterExecutingCommand(null);

        #endregion

        public IEnumerable<IDeliveryModel> Deliveries { get; }
    }
}
