/*
 * Puts the grid into edit mode and moves the caret into a text box in the current cell, but only
 * for columns that opt in through the attached IsEnabled property. CurrentCellChanged drives it:
 * each change checks the new column's flag, calls BeginEdit, finds the cell by row and column
 * index, and focuses the first TextBox in the cell's visual tree.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace Geolog.Helpers.Behaviors
{
    /// <summary>
    /// Автоматическое ставит курсор ввода в текстовое поле, находящегося в ячейке датагрида.
    /// </summary>
    sealed class FocusTextBoxInDataGridCellBehavior : Behavior<DataGrid>
    {
        /// <summary>
        /// The property is attached to a column, not to the grid, and defaults to false, so columns
        /// that never set it are skipped.
        /// </summary>
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(FocusTextBoxInDataGridCellBehavior),
                new PropertyMetadata(false));

        public static void SetIsEnabled(DataGridColumn column, bool isEnabled)
        {
            column.SetValue(IsEnabledProperty, isEnabled);
        }

        public static bool GetIsEnabled(DataGridColumn column)
        {
            return (bool)column.GetValue(IsEnabledProperty);
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.CurrentCellChanged += DataGrid_OnCurrentCellChanged;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.CurrentCellChanged -= DataGrid_OnCurrentCellChanged;
        }

        private static void DataGrid_OnCurrentCellChanged(object sender, EventArgs e)
        {
            var grid = sender as DataGrid;
            if (grid?.CurrentColumn == null || !GetIsEnabled(grid.CurrentColumn))
            {
                return;
            }
            // BeginEdit runs before the search so that the cell shows its editing content when its
            // visual tree is searched for a TextBox.
            grid.BeginEdit();
            var cellContent = DatagridHelper.GetCell(grid, grid.Items.IndexOf(grid.CurrentCell.Item), grid.Columns.IndexOf(grid.CurrentCell.Column));
            var textBox = cellContent.FindVisualUiChild<TextBox>();
            // If the cell has no TextBox, the cell stays in edit mode without moving focus.
            if (textBox == null)
            {
                return;
            }
            textBox.Focus();
        }
    }
}
