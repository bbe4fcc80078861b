using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Geolog.Views.Experiments.TriaxCompression
{
    /// <summary>
    /// Логика взаимодействия для TriaxCompressionControl.xaml
    /// </summary>
    internal sealed partial class TriaxCompressionControl : UserControl
    {
        public TriaxCompressionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When the selected tab is hidden or removed, SelectedItem becomes null; this picks the
        /// first visible tab instead.
        /// </summary>
        private void TabControl_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // Checking e.Source ignores SelectionChanged events bubbling up from combo boxes or
            // lists inside the tabs.
            if (e.Source is TabControl && this.TabControl.SelectedItem == null)
            {
                // FirstOrDefault yields null when no tab is visible, so the selection then stays
                // empty.
                this.TabControl.SelectedItem = this.TabControl.Items.Cast<TabItem>().FirstOrDefault(item => item.Visibility == Visibility.Visible);
            }
        }

        /// <summary>
        /// Covers a tab becoming visible while nothing is selected, e.g. when every tab started
        /// hidden.
        /// </summary>
        private void UIElement_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is TabItem item && item.Visibility == Visibility.Visible && this.TabControl.SelectedItem == null)
            {
                this.TabControl.SelectedItem = item;
            }
        }

        /// <summary>
        /// Runs in the preview phase so a closed combo box never sees these keys and cannot change
        /// its selection.
        /// </summary>
        private void UIElement_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!(sender is ComboBox comboBox))
                return;
            // While the list is open, the keys stay free for moving through the items.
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
            if (lst.Contains(pressedKey))
                e.Handled = true;
        }
    }
}
