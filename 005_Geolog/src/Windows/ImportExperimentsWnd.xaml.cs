using System.Windows;
using Geolog.Windows.BaseCode;
using Geolog.ViewModels.ImportHelpers;

namespace Geolog.Windows
{
    /// <summary>
    /// Options of a lab data import: new objects or found by name, name suffix, overwriting of experiments.
    /// </summary>
    internal sealed partial class ImportExperimentsWnd : BaseDlg
    {
        public ImportExperimentsWnd(CommonImportDataVm viewModel)
        {
            // Set before InitializeComponent so that the XAML bindings find it.
            ViewModel = viewModel;
            InitializeComponent();
        }

        public CommonImportDataVm ViewModel { get; private set; }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
