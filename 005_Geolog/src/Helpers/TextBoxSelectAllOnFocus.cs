/*
 * Attached IsEnabled property that makes a TextBox select all its text when it gains keyboard
 * focus, by keyboard or by a first click. Setting it true on an element hooks two routed-event
 * handlers, and false unhooks them. Because these events pass through ancestors, setting it on a
 * container also covers TextBoxes inside it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Geolog.Helpers
{
    /// <summary>Помощник для выделения текста в текст боксах при фокусировке элемента</summary>
    internal sealed class TextBoxSelectAllOnFocus
    {
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(TextBoxSelectAllOnFocus), new UIPropertyMetadata(false, IsEnabledChanged));

        public static bool GetIsEnabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsEnabledProperty);
        }

        public static void SetIsEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(IsEnabledProperty, value);
        }

        private static void IsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var uiElement = d as FrameworkElement;
            if (uiElement == null) return;

            if ((bool)e.NewValue)
            {
                uiElement.GotKeyboardFocus += UiElement_OnGotKeyboardFocus;
                uiElement.PreviewMouseLeftButtonDown += UiElement_OnPreviewMouseLeftButtonDown;
            }
            else
            {
                uiElement.GotKeyboardFocus -= UiElement_OnGotKeyboardFocus;
                uiElement.PreviewMouseLeftButtonDown -= UiElement_OnPreviewMouseLeftButtonDown;
            }
        }

        private static void UiElement_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Walks up the visual tree from the clicked element to the enclosing TextBox, if any.
            DependencyObject parent = e.OriginalSource as UIElement;

            while ((parent != null) && !(parent is TextBox))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            if (parent == null) return;

            TextBox textBox = parent as TextBox;
            // A click in a box that already has focus passes through, so the caret can be placed
            // normally.
            if (textBox.IsKeyboardFocusWithin)
            {
                return;
            }
            // Focusing raises GotKeyboardFocus, which selects all. Marking the click handled stops
            // the usual mouse handling that would place the caret and drop that selection.
            textBox.Focus();
            e.Handled = true;
        }

        private static void UiElement_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Uses OriginalSource, so the TextBox that got focus is selected even when the handler
            // sits on a container.
            var textBox = e.OriginalSource as TextBox;
            textBox?.SelectAll();
        }
    }
}
