using System;
using System.Windows;
using System.Windows.Input;

namespace Brarovo.Front.Api.DeliveryHistoryPlugin.ViewModels.Commands
{
    public class ExitWindowAfterExecutingCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        /// <summary>
        /// Subscriptions are forwarded to CommandManager.RequerySuggested, so WPF requeries
        /// availability on its own triggers.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Without a predicate the command is always executable.
        /// </summary>
        public ExitWindowAfterExecutingCommand (Action executeAction)
            : this(executeAction, null)
        {
        }

        /// <summary>
        /// Creates a new command.
        /// </summary>
        /// <param name="executeAction">The execution logic.</param>
        /// <param name="canExecuteFunc">The execution status logic.</param>
        public ExitWindowAfterExecutingCommand (Action executeAction, Func<bool> canExecuteFunc)
        {
            execute = executeAction;
            canExecute = canExecuteFunc;
        }

        /// <summary>
        /// Определяет, можно ли выполнить команду в ее текущем состоянии.
        /// </summary>
        /// <param name="parameter">Данные, используемые командой. Если для команды не требуется передавать данные, этот объект может иметь значение NULL.</param>
        /// <returns>
        /// Значение true, если команду можно выполнить, в противном случае — false.
        /// </returns>
        public bool CanExecute(object parameter)
        {
            // A null predicate means always executable.
            return this.canExecute == null || this.canExecute();
        }

        /// <summary>
        /// Выполняет команду в ее текущем состоянии.
        /// </summary>
        /// <param name="parameter">Данные, используемые командой. Если для команды не требуется передавать данные, этот объект может иметь значение NULL.</param>
        public void Execute(object parameter)
        {
            // The action runs before the close, so an exception in it leaves the window open. A
            // parameter that is not a Window is ignored.
            execute?.Invoke();
            (parameter as Window)?.Close();
        }
    }
}
