/*
 * Base of the circuit rows. It keeps the document the row writes into (the command that shows the
 * rows holds a transaction open on it while its window is up) and reports every change with the
 * property's old and new value.
 */
using System.ComponentModel;
using Autodesk.Revit.DB;

namespace zalrator.WireInConduit.Revit.Models.Model
{
    public abstract class BaseTransactionModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [Browsable(false)]
        public Document Document { get; private set; }

        protected void SetDocument(Document document)
        {
            this.Document = document;
        }

        protected void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            this.PropertyChanged?.Invoke(this, new PropertyValueChangedEventArgs(propertyName, oldValue, newValue));
        }
    }

    public class PropertyValueChangedEventArgs : PropertyChangedEventArgs
    {
        public PropertyValueChangedEventArgs(string propertyName, object oldValue, object newValue) : base(propertyName)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; }
    }
}
