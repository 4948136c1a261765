/*
 * Adds attached properties that copy a DataGrid's cell selection into a bound list and its current
 * cell into a single item. Setting SelectedItems on a grid first unhooks any earlier binder. It
 * then builds a SelectedItemsBinder, which switches the grid to extended, cell-level selection and
 * rewrites the list whenever the selected cells change, and rebuilds the current-item binder as
 * well. The binders are kept on the grid in private attached properties so the next change can
 * find and unhook them. SelectedItem binds two-way by default, so the item the binder writes flows
 * back to its source. A null SelectedItems gets no SelectedItemsBinder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace zalrator.WireInConduit.Revit.Views.Utils
{
	public class BindableDataGridCell
    {
        #region SelectedItems
        private const string SelectedItemsBinderPropertyName = "SelectedItemsBinder";
        private const string SelectedItemsPropertyName = "SelectedItems";
        /// <summary>
        /// Private slot on each grid that holds the live binder, so a later value of SelectedItems
        /// can find and unhook it.
        /// </summary>
        private static readonly DependencyProperty SelectedItemsBinderProperty = DependencyProperty.RegisterAttached(SelectedItemsBinderPropertyName, typeof(SelectedItemsBinder), typeof(BindableDataGridCell));
        private static SelectedItemsBinder GetSelectedItemsBinder(DependencyObject d) => (SelectedItemsBinder)d.GetValue(SelectedItemsBinderProperty);
        private static void SetSelectedItemsBinder(DependencyObject d, SelectedItemsBinder value) => d.SetValue(SelectedItemsBinderProperty, value);
        /// <summary>
        /// Setting this to a list on a DataGrid is what wires up both binders; a null value wires up
        /// only the current-item binder. On any other element, earlier binders are only unhooked
        /// and nothing new is attached.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.RegisterAttached(SelectedItemsPropertyName, typeof(IList), typeof(BindableDataGridCell), new FrameworkPropertyMetadata(default(object), new PropertyChangedCallback(OnSelectedItemsPropertyChanged)));

        public class SelectedItemsBinder
        {
            private DataGrid DataGrid;
            private IList Collection;

            /// <summary>
            /// The bound list is emptied here and stays empty until the grid's selected cells first
            /// change.
            /// </summary>
            public SelectedItemsBinder(DataGrid dataGrid, IList collection)
            {
                this.DataGrid = dataGrid;
                this.Collection = collection;

                if (this.DataGrid.SelectionMode == DataGridSelectionMode.Single)
                {
                    // Avoid some looping
                    this.DataGrid.SelectionMode = DataGridSelectionMode.Extended;
                }
                if (this.DataGrid.SelectionUnit != DataGridSelectionUnit.Cell)
                {
                    // Avoid some looping
                    this.DataGrid.SelectionUnit = DataGridSelectionUnit.Cell;
                }

                Collection?.Clear();
            }

            /// <summary>
            /// Subscribes to cell-selection changes; from then on, each change rewrites the bound
            /// list.
            /// </summary>
            public void Bind()
            {
                DataGrid.SelectedCellsChanged += this.DataGrid_SelectedCellsChanged;
            }

            public void UnBind()
            {
                if (this.DataGrid != null)
                {
                    this.DataGrid.SelectionChanged -= this.DataGrid_SelectionChanged;
                    this.DataGrid.SelectedCellsChanged -= this.DataGrid_SelectedCellsChanged;
                }
                if (this.Collection != null && this.Collection is INotifyCollectionChanged observable)
                {
                    observable.CollectionChanged -= this.OnCollection_Changed;
                }
            }

            void OnCollection_Changed(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Reset)
                    DataGrid.UnselectAllCells();

                IEnumerable<object> current = DataGrid.SelectedCells.Select(c => c.Item).Distinct();
                DataGridColumn column = DataGrid.Columns.FirstOrDefault();

                foreach (var item in e.NewItems ?? (new object[] { }))
                {
                    if (current.Contains(item))
                        continue;

                    DataGrid.SelectedCells.Add(new DataGridCellInfo(item, column));
                }

                foreach (var item in e.OldItems ?? (new object[] { }))
                {
                    foreach (var cell in DataGrid.SelectedCells.Where(c => c.Item.Equals(item)))
                        DataGrid.SelectedCells.Remove(cell);
                }
            }

            void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
            {
                foreach (var item in e.AddedItems ?? (new object[] { }))
                {
                    if (!Collection.Contains(item))
                        Collection.Add(item);
                }

                foreach (var item in e.RemovedItems ?? (new object[] { }))
                {
                    Collection.Remove(item);
                }
            }

            /// <summary>
            /// Rebuilds the list from scratch. It is cleared, then filled with the distinct row
            /// items behind the selected cells. For example, three selected cells spread across two
            /// rows leave the list holding two items.
            /// </summary>
            void DataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
            {
                var grid = sender as DataGrid;
                IEnumerable<object> selection = grid.SelectedCells.Select(c => c.Item).Distinct();

                Collection.Clear();
                foreach (var item in selection)
                {
                    if (!Collection.Contains(item))
                        Collection.Add(item);
                    else
                        Collection.Remove(item);
                }
            }
        }

        /// <summary>
        /// Unhooks the previous binder before a new one takes over, so one grid does not feed two
        /// lists. The new value is cast to IList, so any bound value must implement IList.
        /// </summary>
        private static void OnSelectedItemsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var oldBinder = GetSelectedItemsBinder(d);
            if (oldBinder != null)
            {
                oldBinder.UnBind();
            }

            if (d is DataGrid dataGrid && e.NewValue != null)
            {
                SetSelectedItemsBinder(d, new SelectedItemsBinder(dataGrid, (IList)e.NewValue));
                GetSelectedItemsBinder(d).Bind();
            }

            // Uses this same change to rebuild the current-item binder too, because SelectedItem
            // has no change callback of its own.
            OnSelectedItemPropertyChanged(d, e);
        }

        /// <summary>
        /// The parameter is typed as Selector for use from XAML, but only a DataGrid gets a binder.
        /// </summary>
        public static void SetSelectedItems(Selector element, IList value) => element.SetValue(SelectedItemsProperty, value);
        public static System.Collections.IEnumerable GetSelectedItems(Selector element) => (System.Collections.IEnumerable)element.GetValue(SelectedItemsProperty);
        #endregion

        #region SelectedItem
        private const string SelectedItemBinderPropertyName = "SelectedItemBinder";
        private const string SelectedItemPropertyName = "SelectedItem";
        private static readonly DependencyProperty SelectedItemBinderProperty = DependencyProperty.RegisterAttached(SelectedItemBinderPropertyName, typeof(SelectedItemBinder), typeof(BindableDataGridCell));
        private static SelectedItemBinder GetSelectedItemBinder(DependencyObject d) => (SelectedItemBinder)d.GetValue(SelectedItemBinderProperty);
        private static void SetSelectedItemBinder(DependencyObject d, SelectedItemBinder value) => d.SetValue(SelectedItemBinderProperty, value);
        /// <summary>
        /// Two-way by default, so the item the binder writes here reaches the bound source without
        /// any extra binding settings.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.RegisterAttached(SelectedItemPropertyName,typeof(object), typeof(BindableDataGridCell),new FrameworkPropertyMetadata(default(object),FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public class SelectedItemBinder
        {
            private DataGrid DataGrid;
            private DependencyProperty DependencyProperty;
            public SelectedItemBinder(DataGrid dataGrid, DependencyProperty selectedItemProperty)
            {
                this.DataGrid = dataGrid;
                this.DependencyProperty = selectedItemProperty;
            }

            /// <summary>
            /// Unhooks first so that calling Bind again does not add the handler twice. It then
            /// seeds the property with the grid's first item, if there is one, so the property has
            /// a value before the user moves the current cell.
            /// </summary>
            public void Bind()
            {
                UnBind();
                DataGrid.CurrentCellChanged += this.DataGrid_CurrentCellChanged;
                foreach (var item in DataGrid.Items)
                {
                    this.DataGrid_CurrentCellChanged(item);
                    // Just enter in the first one 
                    break;
                }
            }

            public void UnBind()
            {
                this.DataGrid.CurrentCellChanged -= this.DataGrid_CurrentCellChanged;
            }

            /// <summary>
            /// Shared by the seeding in Bind and by the event handler. It writes on the grid
            /// itself, so the value that changes is that grid's attached property.
            /// </summary>
            void DataGrid_CurrentCellChanged(object item)
            {
                this.DataGrid.SetValue(DependencyProperty, item);
            }

            /// <summary>
            /// Reports the row item of the grid's new current cell, so moving between cells of the
            /// same row writes the same item again.
            /// </summary>
            private void DataGrid_CurrentCellChanged(object sender, EventArgs e)
            {
                var grid = (DataGrid) sender;
                this.DataGrid_CurrentCellChanged(grid.CurrentCell.Item);
            }
        }

        /// <summary>
        /// Runs only from the SelectedItems callback. Like that callback, it unhooks the previous
        /// binder and attaches a new one only to a DataGrid.
        /// </summary>
        private static void OnSelectedItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var oldBinder = GetSelectedItemBinder(d);
            if (oldBinder != null)
            {
                oldBinder.UnBind();
            }

            if (d is DataGrid dataGrid)
            {
                SetSelectedItemBinder(d, new SelectedItemBinder(dataGrid, SelectedItemProperty));
                GetSelectedItemBinder(d).Bind();
            }
        }

        public static void SetSelectedItem(Selector element, object value) => element.SetValue(SelectedItemProperty, value);
        public static object GetSelectedItem(Selector element) => element.GetValue(SelectedItemProperty);

        #endregion
    }
}
