using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace Melverix.Linkup.Client.Controls
{
    /// <summary>
    /// Data grid that replaces plain-click selection with its own handling and toggles a row on
    /// Ctrl+click.
    /// </summary>
    public class MelverixDataGrid : DataGrid
    {
        public MelverixDataGrid()
        {
            DefaultStyleKey = typeof(MelverixDataGrid);
            MouseDown += DataGridMouseDown;
        }

        /// <summary>
        /// Acts only when the sender is a row; with the handler on the grid itself the sender is
        /// this grid, so the method returns at once.
        /// </summary>
        private void DataGridMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is DataGridRow dataGridRow))
            {
                return;
            }
            DataGrid dataGrid = this;
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                bool isSelected = dataGridRow.IsSelected;
                dataGridRow.IsSelected = !isSelected;
                dataGrid.Focus();
                return;
            }
            // Collects containers of selected DataRowView items, stopping at the first item of any
            // other type. Rows without a container, such as virtualized ones, are skipped.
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
