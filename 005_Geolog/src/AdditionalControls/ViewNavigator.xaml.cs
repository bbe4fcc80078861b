using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using System.Windows.Input;
using Geolog.ViewModels.Locator;
using Geolog.Views;

namespace Geolog.AdditionalControls
{
	[SuppressMessage("Style", "VSTHRD200:Use \"Async\" suffix for async methods", Justification = "<Ожидание>")]
	internal sealed partial class ViewNavigator : UserControl
    {
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Only Enter opens a view; every other key keeps the tree's own handling from the base
			// call.
			if (e.Key != Key.Return)
				return;
			OpenModelView();
		}

		private void OpenModelView()
		{
			if (NavigatorTree.SelectedItem is not TreeViewItem item)
			{
				return;
			}
			object tag = item.Tag;
			// The tag must be a defined ViewType value, so untagged headers or stray tags open
			// nothing.
			if (tag == null || !Enum.IsDefined(typeof(ViewType), tag))
				return;
			VMLocator.GlobalStatic.MainVM.OpenView((ViewType) tag, true);
		}

		public ViewNavigator()
        {
        InitializeComponent();
        }

        /// <summary>
        /// Fires on mouse release, so a click both selects the item and opens its view.
        /// </summary>
        private void UIElement_OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
			OpenModelView();
		}
    }
}
