/*
 * Configures an extended data grid for a layout that swaps rows and columns. Sorting and column
 * resizing are off, selection is single, rows are 50 high, and the cell, header and grid styles
 * are taken from resources by key. Outside edit mode, arrow keys and Return move focus between
 * cells and the selection follows. In edit mode, Return jumps to a later cell in the same row,
 * past as many columns as the current column's attached NumberSkippedCells value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Geolog.Helpers;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;

namespace Geolog.AdditionalControls
{
    /// <summary>
    /// Реализует отображение датагрида с горизонтальной ориентацией.
    /// (столбец реального датагрида будет выводиться как строка)
    /// </summary>
    internal class HorizontalDataGrid : ExtendedDataGrid
    {
        /// <summary>
        /// Resource keys that the constructor resolves with FindResource, which throws if a key
        /// cannot be found.
        /// </summary>
        public const string HorizontalDataGridCellStyle = "HorizontalDataGridCellStyle";
        public const string HorizontalDataGridRowHeaderStyle = "HorizontalDataGridRowHeaderStyle";
        public const string HorizontalDataGridColumnHeaderStyle = "HorizontalDataGridColumnHeaderStyle";
        public const string HorizontalDataGridStyle = "HorizontalDataGridStyle";

        /// <summary>
        /// Attached to a column; it sets how many columns Return skips when leaving an edited cell
        /// of that column. Defaults to 0, which means the next column.
        /// </summary>
        public static readonly DependencyProperty NumberSkippedCellsProperty =
            DependencyProperty.RegisterAttached("NumberSkippedCells", typeof(int),
                typeof(HorizontalDataGrid), new FrameworkPropertyMetadata(0));

        public HorizontalDataGrid()
        {
            CanUserSort = false;
            CanUserResizeColumns = false;
            RowHeight = 50;
            SelectionMode = DataGridSelectionMode.Single;
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;

            CellStyle = (Style)FindResource(HorizontalDataGridCellStyle);
            RowHeaderStyle = (Style)FindResource(HorizontalDataGridRowHeaderStyle);
            ColumnHeaderStyle = (Style)FindResource(HorizontalDataGridColumnHeaderStyle);
            Style = (Style)FindResource(HorizontalDataGridStyle);
        }

        public static void SetNumberSkippedCells(DataGridColumn column, int value)
        {
            column.SetValue(NumberSkippedCellsProperty, value);
        }

        public static int GetNumberSkippedCells(DataGridColumn column)
        {
            return (int)column.GetValue(NumberSkippedCellsProperty);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Only keys pressed while focus is inside a DataGridCell are handled here; any other
            // key goes straight to the base handler.
            if (Keyboard.FocusedElement is FrameworkElement fe)
            {
                var cell = fe as DataGridCell ?? fe.FindVisualUiParent<DataGridCell>();

                if (cell != null)
                {
                    // Not in edit mode
                    if (!cell.IsEditing)
                    {
                        TraversalRequest request = GetTraversalRequest(e.Key);
                        // If the request is not null, then move focus to the next cell in
                        // the direction corresponding to the arrow key that was pressed.
                        if (request != null)
                        {
                            cell.MoveFocus(request);

                            // Set the new current cell and item
                            SetSelectedIndex(Items.IndexOf(CurrentCell.Item));

                            ScrollIntoView(SelectedItem, CurrentColumn);

                            e.Handled = true;
                        }
                    }
                    // Edit mode
                    else
                    {
                        // RETURN KEY
                        if (e.Key == Key.Return)
                        {
                            // When the cell cannot give up focus, the method returns before
                            // calling the base handler, and the key is left unhandled.
                            if (!PrepareCellToLeaveFocus(cell))
                            {
                                return;
                            }

                            // Target display index is the current index plus the skip count plus
                            // one; for example, display index 2 with NumberSkippedCells 1 gives 4.
                            int nextExpColumnDisplayIndex = cell.Column.DisplayIndex +
                                                            GetNumberSkippedCells(cell.Column) + 1;

                            DataGridCell nextCell = DatagridHelper.GetCell(this,
                                cell.FindVisualUiParent<DataGridRow>(), nextExpColumnDisplayIndex);

                            // When there is no cell at that index, for example past the last
                            // column, the event stays unhandled and the base handler processes
                            // Return.
                            if (nextCell != null)
                            {
                                nextCell.Focus();
                                e.Handled = true;
                            }
                        }
                    }
                }
            }

            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Maps Return to the next element in tab order and the arrow keys to their directions; any
        /// other key gives null and is left to the base handler.
        /// </summary>
        private static TraversalRequest GetTraversalRequest(Key key)
        {
            TraversalRequest request = null;
            switch (key)
            {
                case Key.Return:
                    request = new TraversalRequest(FocusNavigationDirection.Next);
                    break;
                case Key.Up:
                    request = new TraversalRequest(FocusNavigationDirection.Up);
                    break;
                case Key.Down:
                    request = new TraversalRequest(FocusNavigationDirection.Down);
                    break;
                case Key.Right:
                    request = new TraversalRequest(FocusNavigationDirection.Right);
                    break;
                case Key.Left:
                    request = new TraversalRequest(FocusNavigationDirection.Left);
                    break;
            }

            return request;
        }
    }
}
