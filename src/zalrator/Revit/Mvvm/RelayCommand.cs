/*
 * A command that runs a parameterless action. The optional predicate decides CanExecute (always
 * true without one). CanExecuteChanged is a plain event raised only by NotifyCanExecuteChanged,
 * so the command does not depend on WPF's CommandManager.
 */
using System;

namespace zalrator.Revit.Mvvm
{
    public class RelayCommand : IRelayCommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public event EventHandler CanExecuteChanged;

        public RelayCommand(Action execute, Func<bool> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => canExecute?.Invoke() ?? true;

        public void Execute(object parameter) => execute();

        public void NotifyCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}
