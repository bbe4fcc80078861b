/*
 * Chooses menu templates for context actions: an action with a command gets MenuItemTemplate, one
 * without a command becomes a separator, and any other item falls back to the base selector.
 */
using Geolog.ViewModels.BaseCode;
using System.Windows;
using System.Windows.Controls;

namespace Geolog.Helpers
{
    internal sealed class ContextActionInfoTemplateSelector : ItemContainerTemplateSelector
    {
        public DataTemplate MenuItemTemplate { private get; set; }
        public DataTemplate MenuSeparatorTemplate { private get; set; }
        public override DataTemplate SelectTemplate(object item, ItemsControl parentItemsControl)
        {
            var obj = item as ContextActionVM;
            if (obj == null)
            {
                return base.SelectTemplate(item, parentItemsControl);
            }
            return obj.Command != null ? MenuItemTemplate : MenuSeparatorTemplate;
        }
    }
}
