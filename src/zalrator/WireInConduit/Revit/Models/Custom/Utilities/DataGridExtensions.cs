/*
 * Helpers that reach the generated row and cell containers of a DataGrid, forcing them into
 * existence when virtualization has not yet created them. Rows are realized through layout updates
 * and scrolling. Cells are reached through the row's DataGridCellsPresenter, which is found by a
 * depth-first visual tree search.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace zalrator.WireInConduit.Revit.Models.Custom.Utilities
{
    public static class DataGridExtensions
    {
        /// <summary>
        /// ContainerFromIndex is null for a row not yet generated; updating layout and scrolling
        /// the row into view creates it for the second attempt.
        /// </summary>
        public static DataGridRow GetRow(this DataGrid grid, int rowIndex)
        {
            DataGridRow row = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(rowIndex);

            if (row == null)
            {
                grid.UpdateLayout();
                grid.ScrollIntoView(grid.Items[rowIndex]);
                row = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(rowIndex);
            }

            return row;
        }

        public static DataGridRow GetSelectedRow(this DataGrid grid)
        {
            return grid.SelectedIndex < 0 ? null : (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(grid.SelectedIndex);
        }

        /// <summary>
        /// When the presenter is missing, scrolling to the row and column generates it; the cell is
        /// then the presenter's container at the column index.
        /// </summary>
        public static DataGridCell GetCell(this DataGrid grid, DataGridRow row, int column)
        {
            if (row == null)
                return null;

            DataGridCellsPresenter presenter = GetVisualChild<DataGridCellsPresenter>(row);

            if (presenter == null)
            {
                grid.ScrollIntoView(row.Item, grid.Columns[column]);
                presenter = GetVisualChild<DataGridCellsPresenter>(row);
            }

            return (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
        }

        public static DataGridCell GetCell(this DataGrid grid, int row, int column)
        {
            DataGridRow rowContainer = grid.GetRow(row);
            return grid.GetCell(rowContainer, column);
        }

        /// <summary>
        /// Scans the selected row's cells from left to right and returns the first one that has
        /// focus, or null.
        /// </summary>
        public static DataGridCell GetSelectedCell(this DataGrid grid)
        {
            DataGridRow rowContainer = grid.GetSelectedRow();
            if (rowContainer != null)
            {
                for (int columnIndex = 0; columnIndex < grid.Columns.Count; columnIndex++)
                {
                    DataGridCell cell = grid.GetCell(rowContainer, columnIndex);
                    if (cell.IsFocused)
                    {
                        return cell;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Depth-first search that tests each child before descending into it and returns the first
        /// descendant of type T, or default(T) when there is none.
        /// </summary>
        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);

            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual visual = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = visual as T ?? GetVisualChild<T>(visual);
                if (child != null)
                {
                    break;
                }
            }

            return child;
        }
    }
}
