/*
 * Read-only viewer for a geological layer collection: the view model becomes the DataContext, the
 * grid is locked and focused after the first render, and Escape or the close button shuts the
 * window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Geolog.Helpers;
using Geolog.Windows.BaseCode;
using Geolog.ViewModels.Holes.Layers;

namespace Geolog.Windows
{
	/// <summary>
	/// Логика взаимодействия для GeoLayersWnd.xaml
	/// </summary>
	internal sealed partial class GeoLayersWnd: BaseDlg
	{
		public GeoLayersWnd(GeoLayerCollectionVM vm)
		{
			this.DataContext = vm;
			InitializeComponent();
		}

		protected override void OnContentRendered(EventArgs e)
		{
			// If FindVisualUiChild returns no DataGrid, the grid step is skipped and only the base
			// handler runs.
			var dataGrid = this.FindVisualUiChild<DataGrid>();
			if (dataGrid != null)
			{
				dataGrid.IsReadOnly = true;
				dataGrid.Focus();
			}

			base.OnContentRendered(e);
		}
        
		private void CloseBtn_OnClick(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			// Only a plain Escape closes the window; with modifiers held, the key goes to the base
			// handler.
			if (e.Key == Key.Escape
			 && Keyboard.Modifiers == ModifierKeys.None)
			{
				e.Handled = true;
				Close();
			}
			else
			{
				base.OnPreviewKeyDown(e);
			}
		}
	}
}
