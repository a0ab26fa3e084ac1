/*
 * Changes how mouse presses select rows in a DataGrid whose items are DataRowView objects.
 * Ctrl-click toggles one row. A plain press deselects the selected rows that have containers, then
 * selects the pressed row.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Melverix.Linkup.Client.Controls
{
    public class MelverixDataGrid : DataGrid
    {
        public MelverixDataGrid()
        {
            DefaultStyleKey = typeof(MelverixDataGrid);
            PreviewMouseDown += DataGridMouseDown;
        }

        /// <summary>
        /// Acts only when the press lands inside a row; presses elsewhere in the grid are
        /// ignored.
        /// </summary>
        private void DataGridMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!(ItemsControl.ContainerFromElement(this, e.OriginalSource as DependencyObject) is DataGridRow dataGridRow))
            {
                return;
            }
            DataGrid dataGrid = this;
            // Only Ctrl alone counts, so Ctrl with Shift takes the plain path. Marking the event
            // handled stops the grid's own handling from undoing the toggle.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                bool isSelected = dataGridRow.IsSelected;
                dataGridRow.IsSelected = !isSelected;
                dataGrid.Focus();
                e.Handled = true;
                return;
            }
            // The scan stops at the first selected item that is not a DataRowView. Items with no
            // generated row container are skipped and keep their selection.
            List<object> selectedItems = dataGrid.SelectedItems.Cast<object>().ToList();
            List<DataGridRow> dataGridRows = new List<DataGridRow>();
            foreach (object selectedItem in selectedItems)
            {
                if (selectedItem is not DataRowView dataRowView)
                {
                    break;
                }
                DataGridRow? selectedRow = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromItem(dataRowView);
                if (selectedRow is not null)
                {
                    dataGridRows.Add(selectedRow);
                }
            }
            // With no rows collected, the pressed row is selected without clearing anything.
            // Neither plain path marks the event handled, so the grid's default handling still
            // runs afterward.
            if (dataGridRows.Count == 0)
            {
                dataGridRow.IsSelected = true;
                dataGrid.Focus();
                return;
            }
            foreach (DataGridRow dataGridRow2 in dataGridRows)
            {
                dataGridRow2.IsSelected = false;
            }
            dataGridRow.IsSelected = true;
            dataGrid.Focus();
        }
    }
}
