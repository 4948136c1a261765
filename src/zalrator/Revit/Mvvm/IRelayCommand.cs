/*
 * A command whose owner can tell bound controls to query CanExecute again.
 */
using System.Windows.Input;

namespace zalrator.Revit.Mvvm
{
    public interface IRelayCommand : ICommand
    {
        void NotifyCanExecuteChanged();
    }
}
