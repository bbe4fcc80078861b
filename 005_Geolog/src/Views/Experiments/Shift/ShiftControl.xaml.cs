/*
 * Keeps the tab control from being left with no selected tab, and stops closed combo boxes from
 * changing value through navigation keys. Both tab handlers act only while nothing is selected.
 * The key handler runs in the preview phase, before the ComboBox itself sees the key.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Geolog.Views.Experiments.Shift
{
    /// <summary>
    /// Логика взаимодействия для ShiftControl.xaml
    /// </summary>
    internal sealed partial class ShiftControl : UserControl
    {
        public ShiftControl()
        {
            InitializeComponent();
        }

        private void TabControl_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // The Source test ignores SelectionChanged events bubbling up from nested selectors.
            // The null test ends the recursion, because the assignment below raises this event
            // again with a selection.
            if (e.Source is TabControl && this.TabControl.SelectedItem == null)
            {
                this.TabControl.SelectedItem = this.TabControl.Items.Cast<TabItem>().FirstOrDefault(item => item.Visibility == Visibility.Visible);
            }
        }

        private void UIElement_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // This checks the Visibility property, so a tab that is shown takes the selection only
            // if none is selected.
            if (sender is TabItem item && item.Visibility == Visibility.Visible && this.TabControl.SelectedItem == null)
            {
                this.TabControl.SelectedItem = item;
            }
        }

        private void UIElement_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!(sender is ComboBox comboBox))
                return;
            // With the drop-down open, the keys still move through the list items.
            if (comboBox.IsDropDownOpen)
                return;
            var pressedKey = e.Key;
            var lst = new[]
            {
                Key.PageUp,
                Key.PageDown,
                Key.End,
                Key.Home,
                Key.Left,
                Key.Up,
                Key.Right,
                Key.Down
            };
            // Marking the key handled in preview keeps the closed ComboBox from stepping its
            // selection.
            if (lst.Contains(pressedKey))
                e.Handled = true;
        }
    }
}
