using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Autodesk.Windows;
using Resources;

namespace zalrator.WireInConduit.Revit.Views
{
    public partial class UtilDataGridView : Window
    {
        public event Action<IList> RemoveItems;
        public event Action<object> RemoveItem;

        public event Action<IList> MouseDoubleClickItems;
        public event Action<object> MouseDoubleClickItem;

        public UtilDataGridView(string title, System.Collections.IEnumerable data = null)
        {
            this.InitializeComponent();
            this.InitializeWindow();

            Icon = zalrator.Revit.UI.BitmapExtension.GetBitmapSource(StringTable.GetString260());
            Title = title;

            this.DataContext = data;
            this.InitializeDataGrid(ItemsGrid);
        }

        private void InitializeDataGrid(DataGrid dataGrid)
        {
            this.InitializeGrid(dataGrid);
            dataGrid.CanUserAddRows = false;
            dataGrid.AutoGenerateColumns = true;
            dataGrid.HeadersVisibility = DataGridHeadersVisibility.Column;
            dataGrid.RowHeight = 24;
            dataGrid.CanUserDeleteRows = false;

            // The delete command stays enabled although CanUserDeleteRows is off. Running it raises
            // the removal events once and is marked handled, so the grid removes nothing itself
            // and any removal is up to the subscribers.
            CommandManager.AddPreviewCanExecuteHandler(dataGrid,
                (sender, e) => {
                    if (e.Command == DataGrid.DeleteCommand)
                    {
                        e.CanExecute = true;
                        e.Handled = true;
                    }
                });
            CommandManager.AddPreviewExecutedHandler(dataGrid,
                (sender, e) => {
                    DataGrid grid = (DataGrid)sender;
                    if (e.Command == DataGrid.DeleteCommand)
                    {
                        this.RemoveItems?.Invoke(grid.SelectedItems);
                        this.RemoveItem?.Invoke(grid.SelectedItem);
                        e.Handled = true;
                    }
                });

            // An existing row style is kept and extended, so row styling set elsewhere is not
            // replaced.
            var style = dataGrid.RowStyle;
            if (style == null)
            {
                style = new Style(typeof(DataGridRow));
                dataGrid.RowStyle = style;
            }

            // Reports the grid's selection at the moment of the double-click, not the row object
            // carried by the event.
            style.Setters.Add(new EventSetter(
                  Control.MouseDoubleClickEvent,
                  new MouseButtonEventHandler(
                  (sender, e) => {
                      this.MouseDoubleClickItems?.Invoke(dataGrid.SelectedItems);
                      this.MouseDoubleClickItem?.Invoke(dataGrid.SelectedItem);
                  })));
        }

        private void InitializeGrid(DataGrid dataGrid)
        {
            // Both brushes use the same light grey. Grid lines are at 30% opacity and alternate
            // rows at 10%, so the row stripes stay fainter than the lines.
            SolidColorBrush separatorBrush = new SolidColorBrush();
            separatorBrush.Color = Color.FromRgb(211, 211, 211);
            separatorBrush.Opacity = 0.3;
            dataGrid.HorizontalGridLinesBrush = separatorBrush;
            dataGrid.VerticalGridLinesBrush = separatorBrush;

            SolidColorBrush alternatingBrush = new SolidColorBrush();
            alternatingBrush.Color = Color.FromRgb(211, 211, 211);
            alternatingBrush.Opacity = 0.1;
            dataGrid.AlternatingRowBackground = alternatingBrush;
        }

        public object SelectedItem { get => ItemsGrid.SelectedItem; }

        private void InitializeWindow()
        {
            this.SizeToContent = SizeToContent.WidthAndHeight;
            this.ShowInTaskbar = false;
            this.ResizeMode = ResizeMode.NoResize;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            WindowInteropHelper wndHelper = new WindowInteropHelper(this);
            wndHelper.Owner = ComponentManager.ApplicationWindow;

            this.PreviewKeyDown += new KeyEventHandler(this.HandleWindowKeyDown);
            this.MinWidth = 300;
            this.MinHeight = 200;
            this.MaxWidth = 1200;
            this.MaxHeight = 800;
        }
        private void HandleWindowKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                try { Close(); } catch { }
            }
        }
    }
}
