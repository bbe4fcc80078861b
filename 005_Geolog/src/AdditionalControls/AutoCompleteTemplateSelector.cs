/*
 * Chooses a data template for each auto-complete item: null items and items whose exact type is
 * the clear-selection type get the clear-text template, and every other item gets the user
 * template.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.AdditionalControls
{
    public sealed class AutoCompleteTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// The getter is private, so the template is set from markup and only SelectTemplate reads
        /// it.
        /// </summary>
        public DataTemplate UserTemplate { private get; set; }
        public DataTemplate ClearTextDataTemplate { private get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item == null || item.GetType() == AutoCompleteTextBox.ClearSelectionItemType)
            {
                return ClearTextDataTemplate;
            }
            return UserTemplate;
        }
    }
}
