/*
 * Shows any sequence in a centred, owned window with an auto-columned table and reports user
 * actions back to the caller through events. The constructor sets up the window, uses the data as
 * the DataContext and configures the grid. Callers subscribe to the events to react to row
 * double-clicks, which report the grid's selected items and its selected item. Key presses report
 * the key together with the selected items.
 */
using zalrator.Revit.UI;
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace zalrator.WireInConduit.Revit.Views.Utils
{
    /// <summary>
    /// Interaction logic for DataGridView.xaml
    /// </summary>
    public partial class DataGridView : Window
    {
        #region Events
        /// <summary>
        /// Private delegates behind the public events. The grid handlers call these directly and
        /// skip them when nobody has subscribed.
        /// </summary>
        private Action<IList> MouseDoubleClick_Items;
        public event Action<IList> MouseDoubleClickItems
        {
            add => MouseDoubleClick_Items += value;
            remove => MouseDoubleClick_Items -= value;
        }

        private Action<object> MouseDoubleClick_Item;
        public event Action<object> MouseDoubleClickItem
        {
            add => MouseDoubleClick_Item += value;
            remove => MouseDoubleClick_Item -= value;
        }

        private Action<Key, IList> KeyPress_Items;
        public event Action<Key, IList> KeyPressItems
        {
            add => KeyPress_Items += value;
            remove => KeyPress_Items -= value;
        }
        #endregion

        /// <param name="data">IEnumerable</param>
        /// <param name="title">Title</param>
        public DataGridView(IEnumerable data = null, string title = "DataGridView")
        {
            this.InitializeComponent();
            InitializeWindow();

            Title = title;
            DataContext = data;
            Icon = Resource.WireInConduitLogo.GetBitmapSource();

            InitializeDataGrid();
        }

        /// <summary>
        /// Draws grid lines in a light grey at 30% opacity and fills every other row with the same
        /// grey at 10%.
        /// </summary>
        private void InitializeDataGrid(DataGrid dataGrid)
        {
            // Horizontal and Vertical Lines
            SolidColorBrush colorBorder = new SolidColorBrush();
            colorBorder.Color = Color.FromRgb(211, 211, 211);
            colorBorder.Opacity = 0.3;
            dataGrid.HorizontalGridLinesBrush = colorBorder;
            dataGrid.VerticalGridLinesBrush = colorBorder;

            // Background alternative color by row
            SolidColorBrush colorRows = new SolidColorBrush();
            colorRows.Color = Color.FromRgb(211, 211, 211);
            colorRows.Opacity = 0.1;
            dataGrid.AlternatingRowBackground = colorRows;
        }

        private void InitializeDataGrid()
        {
            InitializeDataGrid(itemsGrid);
            itemsGrid.CanUserAddRows = false;
            itemsGrid.AutoGenerateColumns = true;
            itemsGrid.HeadersVisibility = DataGridHeadersVisibility.Column;
            itemsGrid.RowHeight = 24;
			// Remove rows when press delete
			itemsGrid.CanUserDeleteRows = true;

            #region KeyDown
            // Escape is not reported to subscribers; it is left to the window's own KeyDown
            // handler, which closes the window. Every other key goes out with the current
            // selection, including Delete, which the grid also uses to remove rows.
            itemsGrid.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Escape)
                    return;
                KeyPress_Items?.Invoke(e.Key, itemsGrid.SelectedItems);
            };
            #endregion

            #region Open in window
            // Reuses a row style if the XAML supplies one and creates one otherwise, so the
            // double-click setter applies to every row either way.
            Style rowStyle = itemsGrid.RowStyle;
            if (rowStyle == null)
                itemsGrid.RowStyle = rowStyle = new Style(typeof(DataGridRow));

            // A double-click raises both events in turn: first the list of selected items, then
            // the single selected item.
            rowStyle.Setters.Add(new EventSetter(DataGridRow.MouseDoubleClickEvent, new MouseButtonEventHandler((s, e) =>
            {
                MouseDoubleClick_Items?.Invoke(itemsGrid.SelectedItems);
                MouseDoubleClick_Item?.Invoke(itemsGrid.SelectedItem);
            })));
            #endregion Open in window
        }

        private void InitializeWindow()
        {
            #region Window Settings
            // Window Setting
            SizeToContent = SizeToContent.WidthAndHeight;
            ShowInTaskbar = false;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Makes the main application window the owner through interop, so this window stays in
            // front of it.
            new System.Windows.Interop.WindowInteropHelper(this).Owner = Autodesk.Windows.ComponentManager.ApplicationWindow;
            #endregion Window Settings

            // Window MinWidth and Height
            MinWidth = 300;
            MinHeight = 200;

            // Window MaxWidth and Height
            MaxWidth = 1200;
            MaxHeight = 800;

            // Close Windows when press "Esc"
            KeyDown += (s, e) =>
            {
                if (e.Key == Key.Escape)
                    Close();
            };
        }
    }
}
