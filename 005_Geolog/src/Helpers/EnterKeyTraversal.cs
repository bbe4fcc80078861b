/*
 * An attached behavior that makes a plain Enter key move keyboard focus to the next control.
 * Setting IsEnabled on a FrameworkElement subscribes its PreviewKeyDown when true and unsubscribes
 * it when false. The handler leaves Enter alone inside data grids, when the source element has
 * IsEnabled set to false, or when an enclosing AutoCompleteTextBox declines to give up focus.
 * Otherwise it marks the key handled and moves focus forward, skipping read-only text boxes and
 * combo boxes.
 */
using Geolog.AdditionalControls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Geolog.Helpers
{
    // Source: http://stackoverflow.com/questions/1056423/turn-off-enter-key-moving-to-next-control-in-wpf
    internal sealed class EnterKeyTraversal
    {
        /// <summary>
        /// Nullable, so an unset value (null) differs from an explicit false; the change callback
        /// adds or removes the handler.
        /// </summary>
        public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached(
            "IsEnabled",
            typeof(bool?),
            typeof(EnterKeyTraversal),
            new UIPropertyMetadata(null, IsEnabledChanged));

        public static bool? GetIsEnabled(DependencyObject obj)
        {
            return (bool?)obj.GetValue(IsEnabledProperty);
        }

        public static void SetIsEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(IsEnabledProperty, value);
        }

        static void UiElement_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter held with any modifier, such as Shift+Enter, is passed through unchanged.
            if (e.Key != Key.Return || e.KeyboardDevice.Modifiers != ModifierKeys.None)
                return;
            var dependencyObject = e.OriginalSource as DependencyObject;
            if (dependencyObject != null)
            {
                // The property is read on the event's original source, so a child inside an
                // enabled container opts out only by setting false; null on the child does not opt
                // out.
                if (GetIsEnabled(dependencyObject) == false)
                    return;
            }
           
            // Нам нужен вычисленный элемент, который, например, может быть родителем для кнопки, которая в шаблоне.
            var focusedElement = Keyboard.FocusedElement as FrameworkElement;
            var row = WpfTreeHelpers.FindVisualUiParent<DataGridRow>(focusedElement);
            var cell = WpfTreeHelpers.FindVisualUiParent<DataGridCell>(focusedElement);
            var grid = WpfTreeHelpers.FindVisualUiParent<DataGrid>(focusedElement);
            // Inside any DataGrid row, cell or grid, Enter keeps the grid's own behavior.
            if (row != null || cell != null || grid != null)
                return;
            var textbox = e.OriginalSource as TextBox;
            if (textbox != null)
            {
                var autoTextBox = WpfTreeHelpers.FindVisualUiParent<AutoCompleteTextBox>(textbox);
                if (autoTextBox != null && !autoTextBox.PrepareToLeaveFocus())
                    return;
            }
            e.Handled = true;
            var element = e.OriginalSource as FrameworkElement;
            if(element == null) return;
            // The loop repeats while MoveFocus lands on a read-only box, so read-only fields are
            // skipped; it stops on any other element.
            while (MoveFocus(element))
            {
                element = Keyboard.FocusedElement as FrameworkElement;
            }
        }

        /// <summary>
        /// Returns true only when the newly focused element is a read-only TextBox or ComboBox,
        /// which tells the caller to move again.
        /// </summary>
        private static bool MoveFocus(FrameworkElement element)
        {
            element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            var focusedElement = Keyboard.FocusedElement;
            var textBox = focusedElement as TextBox;
            if (textBox != null)
                return textBox.IsReadOnly;
            var comboBox = focusedElement as ComboBox;
            if (comboBox != null)
                return comboBox.IsReadOnly;
            return false;
        }

        static void IsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as FrameworkElement;
            if (element == null) return;
            if ((bool)e.NewValue == false)
                element.PreviewKeyDown -= UiElement_OnPreviewKeyDown;
            else
                element.PreviewKeyDown += UiElement_OnPreviewKeyDown;
        }
    }
}
