using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Geolog.Helpers
{
    /// <summary>
    /// The catalogue pick of a combo box, bound OneWayToSource to the write-only property that
    /// copies the picked device (tare, ring, rocky type) into the record shown. Only an item the
    /// user picks (with the list open or the box focused) is handed on. Showing another record
    /// hands on nothing: a OneWayToSource binding pushes the property's default on every
    /// DataContext change, and that default is Binding.DoNothing, which the binding does not
    /// write; a selection that the box makes itself from its bound text is not a pick.
    /// </summary>
    internal sealed class CatalogPick
    {
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.RegisterAttached("SelectedItem", typeof(object), typeof(CatalogPick), new PropertyMetadata(Binding.DoNothing));

        static CatalogPick()
        {
            EventManager.RegisterClassHandler(typeof(ComboBox), Selector.SelectionChangedEvent, new SelectionChangedEventHandler(OnSelectionChanged));
            EventManager.RegisterClassHandler(typeof(ComboBox), UIElement.TextInputEvent, new TextCompositionEventHandler(OnTextInput), true);
        }

        public static object GetSelectedItem(DependencyObject obj)
        {
            return obj.GetValue(SelectedItemProperty);
        }

        public static void SetSelectedItem(DependencyObject obj, object value)
        {
            obj.SetValue(SelectedItemProperty, value);
        }

        private static void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var comboBox = (ComboBox)sender;
            // Text typed into an editable box selects the first item whose name begins with it
            // (the text box runs ahead of the box's Text meanwhile): that is no pick.
            var textBox = EditableTextBox(comboBox);
            if (comboBox.SelectedItem == null || !(comboBox.IsDropDownOpen || comboBox.IsKeyboardFocusWithin)
                || BindingOperations.GetBindingExpression(comboBox, SelectedItemProperty) == null
                || !comboBox.IsDropDownOpen && textBox != null && textBox.Text != comboBox.Text)
                return;
            Pick(comboBox);
        }

        /// <summary>
        /// A name typed in full picks the item it names: the typed text is the whole text of the
        /// box, with no rest of a longer name completed after it.
        /// </summary>
        private static void OnTextInput(object sender, TextCompositionEventArgs e)
        {
            var comboBox = (ComboBox)sender;
            var textBox = EditableTextBox(comboBox);
            var item = comboBox.SelectedItem;
            if (item == null || textBox == null || comboBox.IsDropDownOpen || textBox.SelectionLength != 0
                || BindingOperations.GetBindingExpression(comboBox, SelectedItemProperty) == null
                || textBox.Text != item.GetType().GetProperty(comboBox.DisplayMemberPath)?.GetValue(item) as string)
                return;
            Pick(comboBox);
        }

        private static TextBox EditableTextBox(ComboBox comboBox)
        {
            return comboBox.IsEditable ? comboBox.Template?.FindName("PART_EditableTextBox", comboBox) as TextBox : null;
        }

        private static void Pick(ComboBox comboBox)
        {
            // The pick goes to the source through the binding, then the box is at rest again.
            comboBox.SetValue(SelectedItemProperty, comboBox.SelectedItem);
            comboBox.SetValue(SelectedItemProperty, Binding.DoNothing);
        }
    }
}
