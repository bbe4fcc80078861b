/*
 * Extension helpers for the WPF DataGrid. They work out a column's bound property path and a
 * settings key from its binding or header, find row and cell containers by index, and register an
 * attached read-only flag for cells. GetRow and GetCell first ask the item container generator.
 * When it returns null, because virtualization has not created the container yet, they scroll the
 * target into view, force a layout pass and ask again.
 */
using Common;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.Helpers.Exceptions;
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Data;

namespace Geolog.Helpers
{
    internal static class DatagridHelper
    {
        /// <summary>
        /// Получение строкового пути получения данных табличной ячейки, с учетом того, где именно это реализовано для разных таблиц.
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        public static string GetBoundPropertyPath(this DataGridColumn column)
        {
            // A sort path from CommonHelpers takes priority; the binding is inspected only when
            // that path is blank.
            string s = CommonHelpers.GetSortPropertyPath(column);
            if (!string.IsNullOrWhiteSpace(s))
                return s;
            var boundColumn = column as DataGridBoundColumn;
            if (boundColumn != null)
            {
                // A bound column with no binding gives an empty string rather than an exception.
                if (boundColumn.Binding == null)
                    return string.Empty;
                // Only a plain Binding with a Path is handled; other BindingBase kinds and XPath
                // bindings throw GeologException.
                var binding = boundColumn.Binding as System.Windows.Data.Binding;
                if (binding == null)
                    throw new GeologException("Привязка к данным не задана.");
                if (!string.IsNullOrEmpty(binding.XPath))
                    throw new GeologException("Пока что не умеем работать с XPath.");
                var path = binding.Path;
                if (path == null)
                    throw new GeologException("Путь к свойству не задан.");
                s = CommonHelpers.GetPropertyPath(path);
            }
            // A column that is not a DataGridBoundColumn and has a blank sort path also ends here,
            // so it always throws.
            if (string.IsNullOrWhiteSpace(s))
                throw new GeologException("Привязка к данным не задана.");
            return s;
        }

        /// <summary>
        /// Sources in order of precedence: an IExtendedDataGridColumn supplies its own key; a bound
        /// column uses its binding path, or null without a binding; a combo column uses its
        /// selected-value path or header; a template column uses its header text, or its sort
        /// member path when there is no header. Any other column type throws
        /// NotImplementedException.
        /// </summary>
        public static string GetDataGridColumnKey(this DataGridColumn col)
        {
            string settingsKey;
            var kcol = col as IExtendedDataGridColumn;
            if (kcol != null)
                settingsKey = kcol.GetSettingsKey();
            else
            {
                var dataGridBoundColumn = col as DataGridBoundColumn;
                if (dataGridBoundColumn != null)
                    settingsKey = dataGridBoundColumn.Binding == null
                        ? null
                        : CommonHelpers.GetPropertyPath(((Binding)dataGridBoundColumn.Binding).Path);
                else
                {
                    var column = col as DataGridComboBoxColumn;
                    if (column != null)
                    {
                        settingsKey = column.SelectedValueBinding != null
                            ? CommonHelpers.GetPropertyPath(((Binding)column.SelectedValueBinding).Path)
                            : (column.Header == null ? null : (string)column.Header);
                        // The suffix is appended with no separator; for example, header "Type"
                        // with SelectedValuePath "Id" and DisplayMemberPath "Name" gives
                        // "TypeId.Name", and a null start gives "Id.Name".
                        settingsKey += column.SelectedValuePath + '.' + column.DisplayMemberPath;
                    }
                    else if (col is DataGridTemplateColumn)
                    {
                        settingsKey = col.Header == null && string.IsNullOrWhiteSpace(col.SortMemberPath)
                            ? null
                            : (col.Header == null ? col.SortMemberPath : col.Header.ToString());
                    }
                    else
                        throw new NotImplementedException("Настройка для колонки " + col.GetType().Name +
                                                          " не реализована");
                }
            }

            return settingsKey;
        }

        public static DataGridCell GetCell(this DataGrid dataGrid, DataGridRow row, int columnIdx)
        {
            // A null grid or row, an index of -1, or an index past the last column gives null.
            if (dataGrid == null || row == null || columnIdx == -1 || dataGrid.Columns.Count <= columnIdx)
                return null;
            // The cells presenter exists only after the row's template has been realized; if it is
            // missing, the row and column are scrolled into view and layout is forced before the
            // second search.
            var presenter = WpfTreeHelpers.FindVisualUiChild<DataGridCellsPresenter>(row);
            if (presenter == null)
            {
                dataGrid.ScrollIntoView(row, dataGrid.Columns[columnIdx]);
                dataGrid.UpdateLayout();
                presenter = WpfTreeHelpers.FindVisualUiChild<DataGridCellsPresenter>(row);
            }
            if (presenter == null)
                return null;
            // ContainerFromIndex returns null for a cell that is not realized, so the same
            // scroll-and-layout retry is done once more for the cell.
            var cell = presenter.ItemContainerGenerator.ContainerFromIndex(columnIdx) as DataGridCell;
            if (cell == null)
            {
                dataGrid.ScrollIntoView(row, dataGrid.Columns[columnIdx]);
                dataGrid.UpdateLayout();
                cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(columnIdx);
                return cell;
            }
            return cell;
        }

        /// <summary>
        /// Resolves the row through GetRow, so the scroll-and-retry applies to the row first and
        /// then to the cell.
        /// </summary>
        public static DataGridCell GetCell(this DataGrid dataGrid, int rowIdx, int columnIdx)
        {
            var row = GetRow(dataGrid, rowIdx);
            return row != null ? GetCell(dataGrid, row, columnIdx) : null;
        }

        public static DataGridRow GetRow(this DataGrid dataGrid, int index)
        {
            // An empty grid, an index of -1 or an index past the last item gives null.
            if (dataGrid.Items.Count == 0 || index == -1 || index > dataGrid.Items.Count - 1)
                return null;
            var row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(index);
            if (row == null)
            {
                // Scrolling to the data item makes the virtualizing panel generate its row
                // container before the retry.
                dataGrid.ScrollIntoView(dataGrid.Items[index]);
                dataGrid.UpdateLayout();
                row = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(index);
            }
            return row;
        }

        #region IsReadOnlyCell

        public static bool GetIsReadOnlyCell(this DataGridCell cell)
        {
            return (bool)cell.GetValue(IsReadOnlyCellProperty);
        }

        public static void SetIsReadOnlyCell(DataGridCell cell, bool value)
        {
            cell.SetValue(IsReadOnlyCellProperty, value);
        }

        /// <summary>
        /// An attached bool that defaults to false; its getter is an extension method on
        /// DataGridCell.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyCellProperty =
            DependencyProperty.RegisterAttached("IsReadOnlyCell", typeof(bool), typeof(DatagridHelper), new UIPropertyMetadata(false));

        #endregion
    }
}
