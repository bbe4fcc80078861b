/*
 * Stops wheel input on a ComboBox whose drop-down is closed by marking the preview event handled.
 * While the list is open, the wheel reaches the ComboBox as usual.
 */
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;

namespace Geolog.Helpers.Behaviors
{
    sealed class MouseWheelDisableBehavior : Behavior<ComboBox>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.PreviewMouseWheel += OnPreviewMouseWheel;
        }

        private void OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!AssociatedObject.IsDropDownOpen)
            {
                e.Handled = true;
            }
        }
    }
}
