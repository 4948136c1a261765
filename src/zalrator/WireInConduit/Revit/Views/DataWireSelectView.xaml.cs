/*
 * Shows a collection of wire items in a sortable grid as a modal dialog and returns the user's OK
 * or Cancel through DialogResult. The constructor sets DataContext before InitializeComponent so
 * the grid's {Binding} finds the items. It then sizes the window, wires the buttons and the Escape
 * key, and sets the grid's look.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using zalrator.Revit.Mvvm;
using zalrator.WireInConduit.Models;
using zalrator.WireInConduit.Revit.Views.Extensions;
using zalrator.WireInConduit.Revit.Models;
using zalrator.WireInConduit.Revit.Models.Custom;

namespace zalrator.WireInConduit.Revit.Views
{
    /// <summary>
    /// Interaction logic for DataWireSelectView.xaml
    /// </summary>
    public partial class DataWireSelectView : Window
    {
        public DataWireSelectView(IEnumerable dataContext, string title = "")
        {
            this.DataContext = dataContext;
            this.Title = title;
            this.InitializeComponent();
            this.InitializeWindow();
            this.InitializeCloseEvents();
            this.AppIcon();
            this.SetDataGridColor();
        }

        public void SetDataGridColor()
        {
            // Sorting is turned on and alternating row shading removed. Sorting changes only the
            // displayed order, not the bound collection.
            this.WireGrid.CanUserSortColumns = true;
            this.WireGrid.AlternatingRowBackground = null;
        }

        private void InitializeWindow()
        {
            this.Width = 1200.0;
            this.Height = 600.0;
            this.MinWidth = 600.0;
            this.MinHeight = 300.0;

            // Passing an argument makes C# call the extension overload rather than this private
            // parameterless method.
            this.InitializeWindow(true);
            this.PreviewKeyDown += DataWireSelectView_KeyDown;
            this.Closing += DataWireSelectView_Closing;
        }

        private void DataWireSelectView_Closing(object sender, CancelEventArgs e)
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
                // Setting DialogResult ends ShowDialog. If the window was opened without
                // ShowDialog, WPF throws and the catch closes it instead.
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

        private void DataWireSelectView_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without a DialogResult, so ShowDialog returns false, just as it does
            // for Cancel.
            if (e.Key == Key.Escape) Close();
        }
    }
}
