using zalrator.Revit.UI;
using zalrator.Windows.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using zalrator.WireInConduit.Revit.Models;
using zalrator.WireInConduit.Revit.Views.Extensions;
using Resources;

namespace zalrator.WireInConduit.Revit.Views
{
    /// <summary>
    /// Interaction logic for PropertyInfoView.xaml
    /// </summary>
    public partial class PropertyInfoView : Window
    {
        public PropertyInfoView(string title = null, IList<IPropertyData> propertyDatas = null)
        {
            // A null title falls back to a StringTable string; an empty one is kept as it is.
            this.Title = title ?? StringTable.GetString253();

            if (propertyDatas != null)
            {
                foreach (var item in propertyDatas)
                {
                    // Filling happens before InitializeComponent, so the grid sees every item on
                    // its first binding. Only the items are kept, not the passed list.
                    PropertyInfos.Add(item);
                }
            }

            this.InitializeComponent();
            this.InitializeWindow();
            this.InitializeCloseEvents();

            Icon = StringTable.GetString209().GetBitmapSource();
        }

        private void InitializeWindow()
        {
            this.Width = 400;
            this.Height = 440;
            this.MinWidth = Width;
            this.MinHeight = Height;
            this.InitializeWindow(true);
            // The extension is called through its static class because the private parameterless
            // InitializeCloseEvents below takes precedence over it in instance-style calls.
            WindowExtension.InitializeCloseEvents(this);
        }

        /// <summary>
        /// The grid binding reads this property once. Items added later appear through the
        /// collection's notifications, but the setter raises none.
        /// </summary>
        public ObservableCollection<IPropertyData> PropertyInfos { get => propertyInfos; set => propertyInfos = value; }
        private ObservableCollection<IPropertyData> propertyInfos = new ObservableCollection<IPropertyData>();

        private void InitializeCloseEvents()
        {
            this.OkButton.Click += ButtonYes_Click;
            this.CancelButton.Click += ButtonNo_Click;
        }

        private void ButtonNo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.DialogResult = false;
            }
            catch { Close(); }
        }

        private void ButtonYes_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.DialogResult = true;
            }
            catch { Close(); }
        }
    }
}
