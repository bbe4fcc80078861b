/*
 * When keyboard focus leaves, walks up the visual tree from the event's original source to the
 * enclosing TextBox. If that box's Text is bound and the box is editable and enabled, it pushes
 * the text to the binding source and scrolls back to the start.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Geolog.Helpers
{
    // https://msdn.microsoft.com/ru-ru/library/system.windows.input.keyboard.keyboardfocuschangedevent(v=vs.110).aspx
    // https://msdn.microsoft.com/ru-ru/library/bb613570(v=vs.110).aspx
    internal static class LostKeyBoardFocusHelper
    {
        private static T GetParent<T>(DependencyObject d) where T : class
        {
            // The walk starts from d itself, so a source that already is a T is returned
            // unchanged; reaching the root gives null.
            while (d != null && !(d is T))
            {
                d = VisualTreeHelper.GetParent(d);
            }

            return d as T;
        }

        public static void LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var txtBox = GetParent<TextBox>(e.OriginalSource as DependencyObject);

            if (txtBox == null)
            {
                return;
            }

            // This property will obtain Binding information for the Text Property
            var expression = txtBox.GetBindingExpression(TextBox.TextProperty);
            if (expression == null)
            {
                return;
            }

            if (!txtBox.IsReadOnly && txtBox.IsEnabled)
            {
                expression.UpdateSource();
                txtBox.ScrollToHome();
            }
        }
    }
}
