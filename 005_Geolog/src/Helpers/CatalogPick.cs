using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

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
            if (comboBox.SelectedItem == null || !(comboBox.IsDropDownOpen || comboBox.IsKeyboardFocusWithin)
                || BindingOperations.GetBindingExpression(comboBox, SelectedItemProperty) == null)
                return;
            // The pick goes to the source through the binding, then the box is at rest again.
            comboBox.SetValue(SelectedItemProperty, comboBox.SelectedItem);
            comboBox.SetValue(SelectedItemProperty, Binding.DoNothing);
        }
    }
}
