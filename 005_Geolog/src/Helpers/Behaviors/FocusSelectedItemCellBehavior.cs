/*
 * When the grid's selection changes while the grid holds keyboard focus, it moves focus to the
 * newly selected row's cell in the current column and scrolls that cell into view. The handler is
 * added in OnAttached and removed in OnDetaching.
 */
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace Geolog.Helpers.Behaviors
{
    sealed class FocusSelectedItemCellBehavior : Behavior<DataGrid>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.SelectionChanged += DataGridOnSelectionChanged;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.SelectionChanged -= DataGridOnSelectionChanged;
        }

        private void DataGridOnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A selection change made while focus is outside the grid, or with no current column,
            // leaves focus alone.
            if (!AssociatedObject.IsKeyboardFocusWithin || AssociatedObject.CurrentColumn == null)
            {
                return;
            }

            var cell = DatagridHelper.GetCell(AssociatedObject, AssociatedObject.SelectedIndex,
                AssociatedObject.CurrentColumn.DisplayIndex);
            // If no cell is found, nothing is focused or scrolled.
            if (cell == null)
            {
                return;
            }
            cell.Focus();
            AssociatedObject.ScrollIntoView(AssociatedObject.SelectedItem, AssociatedObject.CurrentColumn);
        }
    }
}
