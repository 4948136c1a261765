/*
 * A command that runs a parameterless action and can always run, so it does not depend on WPF's
 * CommandManager.
 */
using System;

namespace zalrator.Revit.Mvvm
{
    public class RelayCommand : IRelayCommand
    {
        private readonly Action execute;

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public RelayCommand(Action execute)
        {
            this.execute = execute;
        }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => execute();
    }
}
