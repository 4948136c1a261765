/*
 * Base class for view models: implements INotifyPropertyChanged and lets derived classes raise
 * PropertyChanged for a property, by default the calling one.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace zalrator.Revit.Mvvm
{
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
