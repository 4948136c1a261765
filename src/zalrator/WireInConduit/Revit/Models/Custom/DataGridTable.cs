/*
 * A WPF DataGrid subclass that builds its columns from the annotations on item properties. Callers
 * can then show, hide, lock, tint and size the columns grouped under a DisplayAttribute group
 * name. Editing runs through three paths that all end in PasteToInfo: a committed edit with
 * several cells selected is copied to every selected cell, Ctrl+V tiles the clipboard table over
 * the selection, and Delete clears each selected cell. PasteToInfo writes through reflection on
 * the column's binding path, matching list choices by name and parsing text when a direct set
 * fails. Each path finishes by refreshing the view and restoring the current cell.
 */
using ManifestResources;
using Resources;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using zalrator.WireInConduit.Revit.Models.Custom.Utilities;

namespace zalrator.WireInConduit.Revit.Models.Custom
{
    public class DataGridTable : DataGrid
    {
        /// <summary>
        /// Set when a committed edit happened with more than one cell selected;
        /// DataGridTable_CellChanged consumes and resets it, so the copy to the selection runs once
        /// per edit.
        /// </summary>
        public bool Changed { get; set; }
        /// <summary>
        /// The cell whose edit was committed; its value is the one copied to the selection.
        /// </summary>
        public DataGridCellInfo DataGridCellChanged { get; set; }
        /// <summary>
        /// Snapshot of the selection taken at commit time, so the copy reaches the cells selected
        /// when the edit ended, not cells selected later.
        /// </summary>
        public List<DataGridCellInfo> DataGridCellSelected { get; set; }
        /// <summary>
        /// Header text by column position: the column generated at index n takes Headers[n] when
        /// that index exists, overriding any header set from annotations.
        /// </summary>
        public List<String> Headers { get; set; } = new List<String>();
        /// <summary>
        /// Columns whose property carries a DisplayAttribute, filled during column generation; the
        /// group methods below act only on columns registered here.
        /// </summary>
        private Dictionary<DataGridColumn, System.ComponentModel.DataAnnotations.DisplayAttribute> displayNames = new Dictionary<DataGridColumn, System.ComponentModel.DataAnnotations.DisplayAttribute>();

        public DataGridTable()
        {
            this.Config();
            this.ConfigStyle();
        }

        private void ConfigStyle()
        {
            // Grid lines use light grey at 30% opacity; alternating rows use the same grey at 10%.
            SolidColorBrush colorBrush = new SolidColorBrush();
            colorBrush.Color = Color.FromRgb(211, 211, 211);
            colorBrush.Opacity = 0.3;
            HorizontalGridLinesBrush = colorBrush;
            VerticalGridLinesBrush = colorBrush;
            
            // Selection is per cell and extended, so SelectedCells can hold cells from many rows
            // and columns; the edit, paste and delete handlers all rely on that.
            SelectionMode = DataGridSelectionMode.Extended;
            SelectionUnit = DataGridSelectionUnit.Cell;

            SolidColorBrush alternatingRowBackgroundColorBrush = new SolidColorBrush();
            alternatingRowBackgroundColorBrush.Color = Color.FromRgb(211, 211, 211);
            alternatingRowBackgroundColorBrush.Opacity = 0.1;
            AlternatingRowBackground = alternatingRowBackgroundColorBrush;
            CanUserAddRows = false;
            CanUserReorderColumns = true;
            CanUserResizeColumns = true;
            CanUserSortColumns = true;
            CanUserResizeRows = false;
            // Column generation stays on, so every bindable property passes through
            // DataGridTable_AutoGeneratingColumn.
            AutoGenerateColumns = true;

            
            HeadersVisibility = DataGridHeadersVisibility.Column;
            RowHeight = 24;

            RowStyle = new System.Windows.Style(typeof(DataGridRow));
            // Each row's tooltip binds to an item property whose path comes from the string table.
            RowStyle.Setters.Add(new System.Windows.Setter(ToolTipService.ToolTipProperty, new Binding(StringTable.GetString284())));
        }

        /// <summary>
        /// Clears the alternating tint and binds each row's background to an item property named in
        /// the string table, adding the setter to the RowStyle created in ConfigStyle.
        /// </summary>
        public void EnableBindingBackground() 
        {
            this.CanUserSortColumns = true;
            AlternatingRowBackground = null;
            RowStyle.Setters.Add(new System.Windows.Setter(DataGridTable.BackgroundProperty, new Binding(StringTable.GetString285())));
        }

        private void Config()
        {
            PreviewKeyDown += DataGridTable_KeyDown;
            CurrentCellChanged += DataGridTable_CellChanged;
            CellEditEnding += DataGridTable_Changed;
            Loaded += OnLoaded;
            AutoGeneratingColumn += DataGridTable_AutoGeneratingColumn;
            PreviewTextInput += DataGrid_OnPreviewTextInput;
        }

        /// <summary>
        /// Only template columns qualify, and only when the cell is neither editing nor read-only;
        /// for any other column the text input handler does nothing.
        /// </summary>
        private bool WasAbleToEnterEditModeOnDataGridCell(DataGridCell dataGridCell)
        {
            if (!(dataGridCell.Column is DataGridTemplateColumn))
                return false;

            return !dataGridCell.IsEditing && !dataGridCell.IsReadOnly;
        }
        /// <summary>
        /// GetCellContent returns the generated element inside the cell, whose Parent is the
        /// DataGridCell; with no current column, or when that content is not generated, the result
        /// is null.
        /// </summary>
        private static DataGridCell GetDataGridCell(DataGridCellInfo cellInfo)
        {
            var content = cellInfo.Column?.GetCellContent(cellInfo.Item);
            if (content != null)
                return (DataGridCell)content.Parent;
            return null;
        }

        /// <summary>
        /// When typing lands on a qualifying template cell, this opens edit mode and focuses the
        /// first TextBox found in the cell's visual tree, with its text selected.
        /// </summary>
        private void DataGrid_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (String.IsNullOrEmpty(e.Text))
                return;
            if (e.Source is DataGrid grid)
            {
                if (e.OriginalSource is DataGridCell cell)
                {
                    if (WasAbleToEnterEditModeOnDataGridCell(cell))
                    {
                        grid.BeginEdit();

                        var textBox = DataGridExtensions.GetVisualChild<TextBox>(cell);
                        textBox?.Focus();
                        textBox?.SelectAll();
                    }
                }
            }
        }

        
        /// <summary>
        /// Shows or collapses every registered column of the group; registered columns with no
        /// group name match only when groupName is null.
        /// </summary>
        public void SetDisplayColumnVisibility(string groupName, bool visible = true)
        {
            foreach (var item in displayNames)
            {
                if (item.Value.GroupName == groupName) 
                {
                    item.Key.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Flips each column of the group on its own: visible ones collapse, and collapsed or
        /// hidden ones become visible.
        /// </summary>
        public void SetDisplayColumnVisibilityToggle(string groupName)
        {
            foreach (var item in displayNames)
            {
                if (item.Value.GroupName == groupName)
                {
                    bool visible = item.Key.Visibility == Visibility.Visible;
                    item.Key.Visibility = !visible ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// PasteToInfo skips read-only columns, so this blocks pasted, copied and deleted values as
        /// well as typed ones.
        /// </summary>
        public void SetReadOnlyColumn(string groupName, bool isReadOnly = true)
        {
            foreach (var item in displayNames)
            {
                if (item.Value.GroupName == groupName)
                {
                    item.Key.IsReadOnly = isReadOnly;
                }
            }
        }

        /// <summary>
        /// First pins every column to its current pixel width, ending the star sizing set in
        /// OnLoaded, then lets only the registered display columns size to their content.
        /// </summary>
        public void SetDisplayColumnLengthToggle()
        {
            foreach (var column in Columns)
            {
                column.Width = column.ActualWidth;
            }
            foreach (var item in displayNames)
            {
                item.Key.Width = DataGridLength.Auto;
            }
        }


        /// <summary>
        /// Every column sizes to its content; the second loop only repeats this for the registered
        /// columns.
        /// </summary>
        public void SetDataGridLengthAuto()
        {
            foreach (var column in Columns)
            {
                column.Width = DataGridLength.Auto;
            }
            foreach (var item in displayNames)
            {
                item.Key.Width = DataGridLength.Auto;
            }
        }

        /// <summary>
        /// Replaces the column's whole CellStyle, so any earlier cell style on that column is lost;
        /// text is forced black over a tint at the given opacity, 0.05 by default.
        /// </summary>
        public void SetDisplayColumnBackground(string groupName, byte red, byte green, byte blue, double alpha = 0.05)
        {
            foreach (var item in displayNames)
            {
                if (item.Value.GroupName == groupName)
                {
                    var dataGridColumn = item.Key;
                    SolidColorBrush solidColorBrush = new SolidColorBrush();
                    solidColorBrush.Color = Color.FromRgb(red, green, blue);
                    solidColorBrush.Opacity = alpha;
                    try
                    {
                        dataGridColumn.CellStyle = new System.Windows.Style(typeof(System.Windows.Controls.DataGridCell));
                        dataGridColumn.CellStyle.Setters.Add(new System.Windows.Setter(System.Windows.Controls.DataGridCell.BackgroundProperty, solidColorBrush));
                        dataGridColumn.CellStyle.Setters.Add(new System.Windows.Setter(System.Windows.Controls.DataGridCell.ForegroundProperty, System.Windows.Media.Brushes.Black));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the property's attributes in the descriptor's order, so when both header
        /// attributes are present the later one sets the header.
        /// </summary>
        private void DataGridAutoGeneratingColumn(DataGridAutoGeneratingColumnEventArgs e)
        {
            var descriptor = e.PropertyDescriptor as System.ComponentModel.PropertyDescriptor;
            if (descriptor != null)
            {
                foreach (var AttributeObject in descriptor.Attributes)
                {
                    if (AttributeObject is System.ComponentModel.BrowsableAttribute browsableAttribute)
                    {
                        if (browsableAttribute.Browsable == false)
                            e.Cancel = true;
                    }
                    if (AttributeObject is System.ComponentModel.DisplayNameAttribute displayNameAttribute)
                    {
                        e.Column.Header = displayNameAttribute.DisplayName;
                    }
                    if (AttributeObject is System.ComponentModel.DataAnnotations.DisplayAttribute displayAttribute)
                    {
                        // Registering here is what makes the column reachable by the group
                        // methods; a column that has a group name starts collapsed until shown.
                        displayNames.Add(e.Column, displayAttribute);
                        e.Column.Header = displayAttribute.Name;
                        if (!(displayAttribute.GroupName is null))
                            e.Column.Visibility = Visibility.Collapsed;
                    }
                    if (AttributeObject is System.ComponentModel.ReadOnlyAttribute readOnlyAttribute)
                    {
                        e.Column.IsReadOnly = readOnlyAttribute.IsReadOnly;
                    }
                    if (AttributeObject is System.ComponentModel.DataAnnotations.MinLengthAttribute minLengthAttribute)
                    {
                        // Length attributes are read as pixel widths: MinLength(80) gives MinWidth
                        // 80.
                        e.Column.MinWidth = minLengthAttribute.Length;
                    }
                    if (AttributeObject is System.ComponentModel.DataAnnotations.MaxLengthAttribute maxLengthAttribute)
                    {
                        e.Column.MaxWidth = maxLengthAttribute.Length;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true at the first item in ItemsSource whose type has a companion property named
        /// PropertyName plus a string-table suffix; returns false when ItemsSource is not
        /// enumerable, is empty, or no item has that property.
        /// </summary>
        bool IsComboBox(object itemsSource, string PropertyName)
        {
            string PropertyListName = PropertyName + StringTable.GetString286();
            System.Collections.IEnumerable items = itemsSource as System.Collections.IEnumerable;
            if (items != null)
            {
                foreach (object item in items)
                {
                    var property = item.GetType().GetPropertyInfo(PropertyListName);
                    if (property != null)
                    {
                        property.GetType();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// AutoGeneratingColumn is raised before the column is added, so Columns.Count here equals
        /// this column's index and selects its entry in Headers.
        /// </summary>
        private void DataGridTable_AutoGeneratingColumn(object sender, System.Windows.Controls.DataGridAutoGeneratingColumnEventArgs e)
        {
            string PropertyName = e.PropertyName;
            Type PropertyType = e.PropertyType;

            // Properties typed object get a value column from DataGridUtilities; properties with a
            // companion list get a combo box column fed by that list.
            if (PropertyType.Equals(typeof(System.Object)))
            {
                e.Column = new DataGridUtilities().NewColumnValue(PropertyName);
            }
            else if (this.IsComboBox(this.ItemsSource, PropertyName))
            {
                e.Column = new DataGridUtilities().NewColumnComboBox(PropertyName, StringTable.GetString287());
            }
            // Attributes are applied after any column swap, so they land on, and register, the
            // column that will actually be shown.
            DataGridAutoGeneratingColumn(e);

            // HeaderConfigStyle creates the HeaderStyle that the tooltip step below adds its
            // setter to.
            HeaderConfigStyle(e.Column);

            // An index beyond Headers throws and is ignored, leaving the header set from
            // attributes.
            try
            {
                e.Column.Header = this.Headers[this.Columns.Count];
            }
            catch 
            {
            }
            try
            {
                // The tooltip is the header text plus a string-table suffix, with leading and
                // trailing newlines trimmed.
                string header = this.Headers[this.Columns.Count];
                header += StringTable.GetString6();
                header = header.Trim('\n');
                e.Column.HeaderStyle.Setters.Add(new System.Windows.Setter(ToolTipService.ToolTipProperty, header));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Centres header text. Text columns get vertically centred cells with a 4-pixel left pad.
        /// Check box columns get centred boxes that ignore clicks and focus outside edit mode.
        /// </summary>
        private static void HeaderConfigStyle(DataGridColumn column)
        {
            column.HeaderStyle = new System.Windows.Style(typeof(System.Windows.Controls.Primitives.DataGridColumnHeader));
            column.HeaderStyle.Setters.Add(new System.Windows.Setter(System.Windows.Controls.Control.HorizontalContentAlignmentProperty, System.Windows.HorizontalAlignment.Center));
            column.HeaderStyle.Setters.Add(new System.Windows.Setter(System.Windows.Controls.TextBlock.TextAlignmentProperty, System.Windows.TextAlignment.Center));
            if (column is DataGridTextColumn)
            {
                System.Windows.Style elementStyle = new System.Windows.Style();
                elementStyle.Setters.Add(new System.Windows.Setter(Control.VerticalContentAlignmentProperty, System.Windows.VerticalAlignment.Center));
                elementStyle.Setters.Add(new System.Windows.Setter(FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center));
                elementStyle.Setters.Add(new System.Windows.Setter(TextBlock.PaddingProperty, new Thickness(4, 0, 0, 0)));

                System.Windows.Style editElementStyle = new System.Windows.Style();
                editElementStyle.Setters.Add(new System.Windows.Setter(TextBox.VerticalContentAlignmentProperty, System.Windows.VerticalAlignment.Center));
                editElementStyle.Setters.Add(new System.Windows.Setter(FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Stretch));

                ((DataGridTextColumn)(column)).ElementStyle = elementStyle;
                ((DataGridTextColumn)(column)).EditingElementStyle = editElementStyle;
            }
            if (column is DataGridCheckBoxColumn)
            {
                System.Windows.Style elementStyle = new System.Windows.Style();
                elementStyle.Setters.Add(new System.Windows.Setter(Control.VerticalContentAlignmentProperty, System.Windows.VerticalAlignment.Center));
                elementStyle.Setters.Add(new System.Windows.Setter(FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center));
                elementStyle.Setters.Add(new System.Windows.Setter(FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center));
                elementStyle.Setters.Add(new System.Windows.Setter(UIElement.IsHitTestVisibleProperty, false));
                elementStyle.Setters.Add(new System.Windows.Setter(UIElement.FocusableProperty, false));

                System.Windows.Style editElementStyle = new System.Windows.Style();
                editElementStyle.Setters.Add(new System.Windows.Setter(CheckBox.VerticalContentAlignmentProperty, System.Windows.VerticalAlignment.Center));
                editElementStyle.Setters.Add(new System.Windows.Setter(CheckBox.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center));
                editElementStyle.Setters.Add(new System.Windows.Setter(CheckBox.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center));

                ((DataGridCheckBoxColumn)(column)).ElementStyle = elementStyle;
                ((DataGridCheckBoxColumn)(column)).EditingElementStyle = editElementStyle;
            }
        }

        /// <summary>
        /// Each column gets one equal star share of the width, and no column may be narrower than
        /// 32 pixels.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            var columns = this.Columns;
            foreach (var column in columns.AsParallel())
            {
                column.Width = new DataGridLength(1, DataGridLengthUnitType.Star);
                if (column.MinWidth < 32)
                {
                    column.MinWidth = 32;
                }
            }
        }

        private void CellPaste()
        {
            var dataGrid = this;
            List<List<DataGridCellInfo>> selectedCellInfo = new List<List<DataGridCellInfo>>();
            if (dataGrid.SelectedCells.Any() == false)
                return;

            // Consecutive selected cells with the same item form one row, so a selection of 3 rows
            // by 2 columns becomes three lists of two cells each.
            var previous = dataGrid.SelectedCells.First().Item;
            var selection = new List<DataGridCellInfo>();
            selectedCellInfo.Add(selection);
            foreach (DataGridCellInfo info in dataGrid.SelectedCells)
            {
                if (previous.Equals(info.Item) == false)
                {
                    selection = new List<DataGridCellInfo>();
                    selectedCellInfo.Add(selection);
                }
                selection.Add(info);
                previous = info.Item;
            }
            List<List<String>> table = ClipboardUtil.GetTable();

            var oneCell = table.Count == 1 && table.First().Count == 1;

            var rows = table.Count;
            int columns = 1;
            // columns is the length of the widest clipboard row, never less than 1.
            for (int i = 0; i < rows; i++)
                columns = Math.Max(table[i].Count, columns);

            for (int rowIndex = 0; rowIndex < selectedCellInfo.Count; rowIndex++)
            {
                var dataGridCellInfoRow = selectedCellInfo[rowIndex];
                for (int columnIndex = 0; columnIndex < dataGridCellInfoRow.Count; columnIndex++)
                {
                    DataGridCellInfo info = dataGridCellInfoRow[columnIndex];
                    try
                    {
                        // Indices wrap: a 1x1 clipboard puts its one value in every selected cell,
                        // and a 2-row clipboard over 3 selected rows puts clipboard row 1 into
                        // selected row 3. An index past a short clipboard row throws, and only
                        // that cell is skipped.
                        var text = table[rowIndex % rows][columnIndex % columns];
                        this.PasteToInfo(info, text);
                    }
                    catch { }
                }
            }
            this.RefreshDataGridSafe(dataGrid);
        }

        private void CellDelete() 
        {
            try
            {
                DataGridTable dataGrid = this;
                foreach (DataGridCellInfo info in dataGrid.SelectedCells)
                {
                    DeleteToInfo(info);
                }
                RefreshDataGridSafe(dataGrid);
            }
            catch { }
        }

        /// <summary>
        /// CellEditEnding is raised before the edited value is written to the item, so this only
        /// records the cell and the selection; the copy runs in DataGridTable_CellChanged.
        /// </summary>
        private void DataGridTable_Changed(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction != DataGridEditAction.Commit)
                return;

            DataGridTable dataGrid = this;
            DataGridCellChanged = new DataGridCellInfo(e.Row.Item, e.Column);
            DataGridCellSelected = dataGrid.SelectedCells.ToList();
            // A single-cell edit needs no copy, so Changed stays false.
            Changed = DataGridCellSelected.Count > 1;
        }

        /// <summary>
        /// Runs when the current cell moves after a multi-cell commit, reads the value from the
        /// edited cell's item and writes it to every recorded cell, the edited one included.
        /// </summary>
        private void DataGridTable_CellChanged(object sender, EventArgs e)
        {
            if (Changed == false) return;
            Changed = false;

            var value = GetValueFromCell(DataGridCellChanged);
            foreach (var dataGridCell in DataGridCellSelected)
            {
                PasteToInfo(dataGridCell, value);
            }

            try
            {
                RefreshDataGridSafe(this);
            }
            catch { }
        }

        /// <summary>
        /// Refreshing the default view rebuilds the rows, so the current cell is captured first,
        /// then added back to the selection and made current again; any failure is ignored.
        /// </summary>
        private void RefreshDataGridSafe(DataGrid dataGrid)
        {
            try
            {
                var cell = dataGrid.CurrentCell;
                CollectionViewSource.GetDefaultView(dataGrid.Items).Refresh();
                dataGrid.SelectedCells.Add(cell);
                dataGrid.CurrentCell = new DataGridCellInfo(cell.Item, cell.Column);
            }
            catch { }
        }
        /// <summary>
        /// Reads the property named by the column's clipboard binding path directly from the item;
        /// a dotted path matches no single property name, so it returns null.
        /// </summary>
        private object GetValueFromCell(DataGridCellInfo cell)
        {
            var path = ((System.Windows.Data.Binding)cell.Column.ClipboardContentBinding).Path.Path;
            PropertyInfo propertyInfo = cell.Item.GetType().GetPropertyInfo(path);
            if (propertyInfo != null)
            {
                return propertyInfo.GetValue(cell.Item);
            }
            return null;
        }

        /// <summary>
        /// Both writes always run, in this order. For a non-string property the second fails,
        /// reaches the parse branch, matches the string-table entry and sets null. For a string
        /// property the entry itself becomes the value.
        /// </summary>
        private void DeleteToInfo(DataGridCellInfo info) 
        {
            try
            {
                PasteToInfo(info, null);
            }
            catch { }
            try
            {
                PasteToInfo(info, StringTable.GetString9());
            }
            catch { }
        }

        /// <summary>
        /// Writes one value into the cell's item by reflection, using only the first segment of the
        /// column's binding path: for a path like "Owner.Name" it sets Owner.
        /// </summary>
        private void PasteToInfo(DataGridCellInfo info, object value)
        {
            DataGridColumn column = info.Column;
            if (column.IsReadOnly) 
            {
                return;
            }
            var path = ((System.Windows.Data.Binding)column.ClipboardContentBinding).Path.Path.Split('.').First();
            PropertyInfo propertyInfo = info.Item.GetType().GetPropertyInfo(path);

            // get property methods
            PropertyInfo propertyInfoMethods = info.Item.GetType().GetPropertyInfo(path + StringTable.GetString286());

            // Set property value from propertyInfoMethods
            if (propertyInfoMethods != null)
            {
                try
                {
                    // When the item has a companion list, the trimmed text is compared with each
                    // choice's trimmed GetMethodName result, and empty text clears the property.
                    // When nothing matches or something here throws, the code falls through to the
                    // direct write below.
                    var items = propertyInfoMethods.GetValue(info.Item) as System.Collections.IList;
                    if (items != null)
                    {
                        // A null value throws here and also falls through.
                        string method = value.ToString().Trim();
                        if (method.Equals(string.Empty)) 
                        {
                            propertyInfo.SetValue(info.Item, null);
                            return;
                        }
                        foreach (var item in items)
                        {
                            if (GetMethodName(item).Trim().Equals(method))
                            {
                                propertyInfo.SetValue(info.Item, item);
                                return;
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            if (propertyInfo != null)
            {
                // The direct write succeeds when the value already fits the property type;
                // otherwise the text is parsed according to the runtime type of the current value.
                try
                {
                    // if throw exception try to set with TryParse
                    propertyInfo.SetValue(info.Item, value);
                }
                catch 
                {
                    try 
                    {
                        // A null current value throws here, so nothing is written.
                        var type = propertyInfo.GetValue(info.Item).GetType();
                        var text = value.ToString();
                        // Text equal to this string-table entry clears the property, whatever its
                        // type.
                        if (text == StringTable.GetString9())
                        {
                            propertyInfo.SetValue(info.Item, null, null);
                        }
                        else if (type.Equals(typeof(System.Double)))
                        {
                            double result = 0;
                            // Before the invariant-culture parse, one string-table substring is
                            // replaced by another; text that does not parse leaves the value
                            // unchanged.
                            if (double.TryParse(text.Replace(StringTable.GetString288(), StringTable.GetString4()), NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                            {
                                propertyInfo.SetValue(info.Item, result);
                            }
                        }
                        else if (type.Equals(typeof(System.Int32)))
                        {
                            double result = 0;
                            if (double.TryParse(text.Replace(StringTable.GetString288(), StringTable.GetString4()), NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                            {
                                // Int32 values are parsed as double and truncated toward zero:
                                // "3.9" becomes 3.
                                propertyInfo.SetValue(info.Item, (int)result);
                            }
                        }
                        else if (type.Equals(typeof(System.Char)))
                        {
                            // Only the first character is kept; empty text throws and is ignored.
                            propertyInfo.SetValue(info.Item, text[0]);
                        }
                        else if (type.Equals(typeof(System.Boolean)))
                        {
                            // The lowercased text must equal one of two string-table entries; any
                            // other text leaves the flag unchanged.
                            text = text.ToLower();
                            if (text == StringTable.GetString195())
                            {
                                propertyInfo.SetValue(info.Item, true);
                            }
                            else if (text == StringTable.GetString196())
                            {
                                propertyInfo.SetValue(info.Item, false);
                            }
                        }
                    }
                    catch 
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Gets a choice's label by invoking, with no arguments, the method named by one
        /// string-table entry. When the type has no such method, it reads the property named by
        /// another entry instead. A non-string result, or neither member existing, gives null.
        /// </summary>
        public string GetMethodName(object choice)
        {
            string DisplayName = StringTable.GetString287();
            string ToString = StringTable.GetString289();
            System.Reflection.MethodInfo methodinfo = choice.GetType().GetMethod(ToString);
            if (methodinfo != null)
            {
                return methodinfo.Invoke(choice, new object[0]) as string;
            }
            else
            {
                PropertyInfo propertyInfo = choice.GetType().GetPropertyInfo(DisplayName);
                if (propertyInfo != null)
                {
                    return propertyInfo.GetValue(choice, null) as string;
                }
            }
            return null;
        }
        private void DataGridTable_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 refreshes; Delete with no modifier clears the selected cells, unless a cell is
            // being edited, whose editor keeps the keystroke.
            if (e.Key == Key.F5)
            {
                RefreshDataGridSafe(this);
            }
            if (e.Key == Key.Delete && Keyboard.Modifiers == ModifierKeys.None && GetDataGridCell(this.CurrentCell)?.IsEditing != true)
            {
                CellDelete();
            }
            // With only Ctrl held and a key other than Ctrl itself, a cell in edit mode keeps the
            // keystroke for its editor; otherwise Ctrl+V pastes into the selection.
            if (Keyboard.Modifiers == ModifierKeys.Control && e.Key != Key.LeftCtrl && e.Key != Key.RightCtrl)
            {
                var cell = GetDataGridCell(this.CurrentCell);
                if (cell != null && cell.IsEditing)
                {
                    return;
                }
                if (e.Key == Key.V)
                {
                    CellPaste();
                }
            }
        }
    }
}
