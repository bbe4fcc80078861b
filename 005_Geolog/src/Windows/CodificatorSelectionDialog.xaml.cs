/*
 * Modal dialog whose DataContext is the given codificator selection view model; OK sets
 * DialogResult to true and closes it, so the caller can check the result and read ViewModel.
 */
using System.Windows;
using Geolog.Helpers;
using Geolog.ViewModels.Codificator;
using Geolog.Windows.BaseCode;

namespace Geolog.Windows
{
	/// <summary>
	/// Логика взаимодействия для CodificatorSelectionDialog.xaml
	/// </summary>
	internal sealed partial class CodificatorSelectionDialog: SaveStateDlg
	{
		public CodificatorSelectionDialog(CodificatorIgeSelectionVM connectedVM)
		{
			InitializeComponent();

			this.ViewModel = connectedVM;
            DataContext = this.ViewModel;
		}

		public CodificatorIgeSelectionVM ViewModel { get; private set; }

	    private void OnOkClick(object sender, RoutedEventArgs e)
	    {
            // With DialogResult set, ShowDialog returns true to the caller.
            DialogResult = true;
			this.Close();
	    }
	}
}
