/*
 * A template selector that shows IgeVM items with one template and every other item, such as an
 * "all" entry, with another.
 */
using System.Windows;
using System.Windows.Controls;
using Geolog.ViewModels.Iges;

namespace Geolog.Views.SubsidenceType
{
	internal sealed class IgeItemTemplateSelector : DataTemplateSelector
	{
		/// <summary>
		/// The setter is public and the getter private, so the templates can be assigned from XAML
		/// but are read only inside SelectTemplate.
		/// </summary>
		public DataTemplate AllIgesItemTemplate { private get; set; }

		public DataTemplate IgeItemTemplate { private get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item is IgeVM)
				return IgeItemTemplate;
			return AllIgesItemTemplate;
		}
	}
}
