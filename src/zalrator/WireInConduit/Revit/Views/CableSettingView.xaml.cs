/*
 * Shows the DataContext collection in an editable grid as a modal dialog and reports OK or Cancel
 * through DialogResult. The constructor sets the title and DataContext before InitializeComponent,
 * so the grid's ItemsSource binding resolves at once; it then sizes the window and wires both
 * buttons.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using zalrator.Revit.Mvvm;
using zalrator.WireInConduit.Models;
using zalrator.WireInConduit.Revit.Views.Extensions;
using zalrator.WireInConduit.Revit.Models.Custom;
using Resources;

namespace zalrator.WireInConduit.Revit.Views
{
    /// <summary>
    /// Interaction logic for CableSettingView.xaml
    /// </summary>
    public partial class CableSettingView : Window
    {
        public CableSettingView(object dataContext = null, string title = null)
        {
            // A null or empty title falls back to a string from StringTable.
            if (!string.IsNullOrEmpty(title))
            {
                this.Title = title;
            }
            else
            {
                this.Title = StringTable.GetString245();
            }

            this.DataContext = dataContext;
            this.InitializeComponent();
            this.InitializeCableSettingView();
        }

        private void InitializeCableSettingView()
        {
            this.Width = 1200;
            this.Height = 600;
            this.MinWidth = 600;
            this.MinHeight = 300;

            this.AppIcon();
            this.InitializeCloseEvents();
            this.InitializeWindow(true);

            this.OkButton.Click += this.ButtonSave_Click;
            this.CancelButton.Click += this.ButtonCancel_Click;
        }

        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Setting DialogResult closes a window opened with ShowDialog. On a window not
                // shown modally WPF throws instead, and the catch then closes it plainly.
                this.DialogResult = true;
            }
            catch { Close(); }
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.DialogResult = false;
            }
            catch { Close(); }
        }
    }
}
