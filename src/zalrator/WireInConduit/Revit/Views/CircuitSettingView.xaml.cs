/*
 * Presents a collection in a grid with a search box that narrows the rows, as a modal OK/Cancel
 * dialog. The constructor sets DataContext and title, builds the controls, sizes the window, and
 * wires the buttons and Escape. It then attaches the filter to the collection's default view,
 * which is also the view the grid uses through its {Binding}. Each keystroke in the search box
 * stores the text in Filter and refreshes that view, so Filter_Predicate runs again for every
 * item. F4 toggles column display settings on the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using zalrator.Revit.Mvvm;
using zalrator.Revit.UI;
using zalrator.WireInConduit.Models;
using zalrator.WireInConduit.Revit.Views.Extensions;
using zalrator.WireInConduit.Revit.Models;
using zalrator.WireInConduit.Revit.Models.Custom;
using Resources;

namespace zalrator.WireInConduit.Revit.Views
{
    /// <summary>
    /// Interaction logic for CircuitSettingView.xaml
    /// </summary>
    public partial class CircuitSettingView : Window
    {
        public CircuitSettingView(IEnumerable dataContext, string title = "")
        {
            this.DataContext = dataContext;
            this.Title = title;
            this.InitializeComponent();
            this.InitializeWindow();
            this.InitializeCloseEvents();
            this.AppIcon();
            this.ApplyFilter();
            this.SetDataGridSetting();
        }

        private string Filter { get; set; }

        private ICollectionView View { get; set; }

        /// <summary>
        /// The handler is attached before the try, so typing still updates Filter even when no view
        /// is obtained. If DataContext is null or its view cannot filter, the exception is
        /// swallowed and the grid stays unfiltered; Refresh in TextChanged is skipped by the null
        /// check when View is null.
        /// </summary>
        private void ApplyFilter()
        {
            this.SearchBox.TextChanged += this.TextChanged;

            try
            {
                this.View = CollectionViewSource.GetDefaultView(this.DataContext);
                this.View.Filter = null;
                this.View.Filter = new Predicate<object>(this.Filter_Predicate);
            }
            catch { }
        }

        private bool Filter_Predicate(object item)
        {
            // No text, or the StringTable.GetString9 value, shows every row. Otherwise an item
            // passes when its ToString contains the text, ignoring case; for example, filter "b2"
            // keeps an item whose text is "Panel B2 - 20A".
            if (this.Filter == null || this.Filter == StringTable.GetString9()) { return true; }
            return (item.ToString().IndexOf(this.Filter, StringComparison.OrdinalIgnoreCase) != -1);
        }

        private void TextChanged(object sender, TextChangedEventArgs e)
        {
            this.Filter = (sender as TextBox).Text;
            this.View?.Refresh();
        }

        public void SetDataGridSetting()
        {
            this.CircuitGrid.EnableBindingBackground();
            this.PreviewKeyDown += CircuitSettingView_PreviewKeyDown;
        }

        private void InitializeWindow()
        {
            this.CircuitGrid.MinHeight = 600.0;
            this.Width = 1200.0;
            this.Height = 800.0;
            this.MinWidth = 600.0;
            this.MinHeight = 400.0;

            // Passing an argument makes C# skip this parameterless private method and call the
            // extension overload, so there is no recursion.
            this.InitializeWindow(true);
            // Escape closes without setting DialogResult, which ShowDialog reports as false. Both
            // PreviewKeyDown handlers stay attached, so F4 and Escape are handled side by side.
            this.PreviewKeyDown += CircuitSettingView_KeyDown;
            this.Closing += CircuitSettingView_Closing;
        }

        private void CircuitSettingView_Closing(object sender, CancelEventArgs e)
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

        private void CircuitSettingView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F4)
            {
                // Each press flips the column length mode and the visibility of three columns
                // named by StringTable, and gives each column its own background argument set.
                this.CircuitGrid.SetDisplayColumnLengthToggle();
                this.CircuitGrid.SetDisplayColumnVisibilityToggle(StringTable.GetString248());
                this.CircuitGrid.SetDisplayColumnBackground(StringTable.GetString248(), 0, 255, 0, 0.05);
                this.CircuitGrid.SetDisplayColumnVisibilityToggle(StringTable.GetString247());
                this.CircuitGrid.SetDisplayColumnBackground(StringTable.GetString247(), 0, 128, 0, 0.05);
                this.CircuitGrid.SetDisplayColumnVisibilityToggle(StringTable.GetString250());
                this.CircuitGrid.SetDisplayColumnBackground(StringTable.GetString250(), 0, 0, 255, 0.05);
            }
        }

        private void CircuitSettingView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape) Close();
        }
    }
}
