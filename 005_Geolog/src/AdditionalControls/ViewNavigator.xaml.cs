/*
 * Opens a view when the user picks a tree item whose Tag holds a ViewType, on Return or on
 * releasing the left mouse button, by running the main view model's open-view command. Each item
 * is enabled or greyed from that command's CanExecute. The check is run again over the whole tree
 * whenever the command raises CanExecuteChanged.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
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
			// Tags that are null or not a defined ViewType value are ignored, so grouping nodes
			// without a view open nothing.
			if (tag == null || !Enum.IsDefined(typeof(ViewType), tag))
				return;
			if (OpenViewCmd.CanExecute(tag))
				OpenViewCmd.Execute(tag);
		}

		private static RelayCommand<ViewType> OpenViewCmd => VMLocator.GlobalStatic.MainVM.OpenViewCmd;

		// Kept in a field: the command's CanExecuteChanged holds its handlers weakly.
		private readonly EventHandler _openViewCanExecuteChanged;

		public ViewNavigator()
        {
        InitializeComponent();
			// Each change event re-checks every item in the tree, not just the one affected.
			_openViewCanExecuteChanged = (sender, e) => EnableItems(NavigatorTree.Items);
			OpenViewCmd.CanExecuteChanged += _openViewCanExecuteChanged;
			// The initial pass sets the item states before any change event has fired.
			EnableItems(NavigatorTree.Items);
        }

		/// <summary>Greys the items whose view cannot open now, as the menu does.</summary>
		private static void EnableItems(ItemCollection items)
		{
			foreach (var item in items.OfType<TreeViewItem>())
			{
				if (item.Tag is ViewType view)
					item.IsEnabled = OpenViewCmd.CanExecute(view);
				// Recurses whether or not the parent has a view, so children under a view-less
				// group are still updated.
				EnableItems(item.Items);
			}
		}

        /// <summary>
        /// Acts on whichever item is selected when the button is released.
        /// </summary>
        private void UIElement_OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
			OpenModelView();
		}
    }
}
