/*
 * Dialog for importing hole data; it keeps the given view model, and its button sets DialogResult
 * to true.
 */
using System.Windows;
using Geolog.ViewModels.ImportHelpers;
using Geolog.Windows.BaseCode;

namespace Geolog.Windows
{
	/// <summary>
	/// Логика взаимодействия для ImportHolesWnd.xaml
	/// </summary>
	internal partial class ImportHolesWnd: BaseDlg
	{
		public ImportHolesWnd(ImportHolesDataVM viewModel)
		{
			ViewModel = viewModel;

			InitializeComponent();
		}

		public ImportHolesDataVM ViewModel { get; private set; }

		private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}
	}
}
