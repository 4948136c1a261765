/*
 * Hosts a property grid for a single settings object, as a modal OK/Cancel dialog. The object is
 * placed in DataContext, which the XAML property grid inherits. Closing by Cancel or Escape leaves
 * ShowDialog returning false.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using zalrator.Revit.Mvvm;
using zalrator.WireInConduit.Models;
using zalrator.WireInConduit.Revit.Views.Extensions;
using zalrator.WireInConduit.Revit.Models;
using zalrator.Windows.Controls;

namespace zalrator.WireInConduit.Revit.Views
{
    /// <summary>
    /// Interaction logic for GlobalConfigurationView.xaml
    /// </summary>
    public partial class GlobalConfigurationView : Window
    {
        public GlobalConfigurationView(object dataContext, string title = "")
        {
            var propertyGridTypeName = typeof(PropertyGrid).Name;
            this.DataContext = dataContext;
            this.Title = title;
            this.InitializeComponent();
            this.InitializeWindow();
            this.InitializeCloseEvents();
            this.AppIcon();
        }

        private void InitializeWindow()
        {
            // The initial and minimum sizes match, so the window can grow but never shrink below
            // 560 by 460. MaxHeight caps it at the primary screen height.
            this.Width = 560.0;
            this.MinWidth = 560.0;
            this.Height = 460.0;
            this.MinHeight = 460.0;
            this.MaxHeight = SystemParameters.PrimaryScreenHeight;

            // The argument selects the extension overload over this parameterless method, so no
            // recursion occurs.
            this.InitializeWindow(true);
            this.PreviewKeyDown += GlobalConfigurationView_KeyDown;
            this.Closing += GlobalConfigurationView_Closing;
        }

        private void GlobalConfigurationView_Closing(object sender, CancelEventArgs e)
        {
        }

        private void InitializeCloseEvents()
        {
            this.OkButton.Click += OkButton_Click;
            this.CancelButton.Click += CancelButton_Click;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.DialogResult = false;
            }
            catch { Close(); }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The catch covers a window not shown through ShowDialog, where setting
                // DialogResult throws; it closes the window instead.
                this.DialogResult = true;
            }
            catch { Close(); }
        }

        public void AppIcon()
        {
            var bitmapSource = App.Icon();
            if (bitmapSource != null)
                this.Icon = bitmapSource;
        }

        private void GlobalConfigurationView_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape ends the dialog with ShowDialog returning false.
            if (e.Key == Key.Escape) Close();
        }
    }
}
