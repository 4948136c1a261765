/*
 * The command the windows bind their buttons to.
 */
using System.Windows.Input;

namespace zalrator.Revit.Mvvm
{
    public interface IRelayCommand : ICommand
    {
    }
}
