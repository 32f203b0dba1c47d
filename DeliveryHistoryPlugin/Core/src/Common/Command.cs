using System;
using System.Windows.Input;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.Core.Common
{
    /// <summary>
    /// A command that hands its parameter, as <typeparamref name="T"/>, to the action
    /// </summary>
    public class Command<T> : ICommand
    {
        private readonly Action<T> execute;

        public Command(Action<T> execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return execute != null;
        }

        public void Execute(object parameter)
        {
            execute?.Invoke((T)parameter);
        }
    }
}
