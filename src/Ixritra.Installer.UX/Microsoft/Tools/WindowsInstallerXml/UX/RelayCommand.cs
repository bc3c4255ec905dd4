/*
 * Adapts delegates to WPF's ICommand: Execute passes the command parameter to the stored action,
 * and CanExecute asks the stored predicate or returns true when none was given. CanExecuteChanged
 * forwards its handlers to CommandManager.RequerySuggested, so WPF asks CanExecute again whenever
 * it suggests a requery, not only when this command raises an event.
 */
using System;
using System.Windows.Input;

namespace Microsoft.Tools.WindowsInstallerXml.UX
{
    /// <summary>
    /// Command that runs a delegate; CanExecute asks the optional predicate (always true without
    /// one).
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Predicate<object> canExecute;

        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return this.canExecute == null ? true : this.canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            this.execute(parameter);
        }
    }
}
