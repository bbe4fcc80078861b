using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;

namespace Geolog.Helpers.Behaviors
{
    /// <summary>
    /// Если в датагриде кастомизирована строка для добавления нового экземпляра, то она всегда размещена последней.
    /// При нажатии стрелки вниз фокус перемещается на строку для добавления нового экземпляра, что для пользователя
    /// было неожиданно.
    /// </summary>
    sealed class MoveFocusToCustomizedNewLineBehavior : Behavior<DataGrid>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.PreviewKeyDown += OnPreviewKeyDown;
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key != Key.Down)
            {
                return;
            }
            var cell = Keyboard.FocusedElement as DataGridCell;
            if (cell == null)
            {
                return;
            }
            var row = cell.FindVisualUiParent<DataGridRow>();
            if (row == null)
            {
                return;
            }
            // Applies only to the row just above the last one. Marking the key handled keeps the
            // DataGrid's own Down navigation from also running.
            if (AssociatedObject.ItemContainerGenerator.IndexFromContainer(row) == AssociatedObject.Items.Count - 2)
            {
                AssociatedObject.SelectedIndex++;
                cell.MoveFocus(new TraversalRequest(FocusNavigationDirection.Down));
                e.Handled = true;
            }
        }
    }
}
