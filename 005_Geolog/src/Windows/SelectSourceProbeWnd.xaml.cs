using System.Windows;
using Geolog.Windows.BaseCode;
using Geolog.ViewModels.Probes;

namespace Geolog.Windows
{
    /// <summary>
    /// Choice of the probe whose experiments are copied.
    /// </summary>
    internal sealed partial class SelectSourceProbeWnd : BaseDlg
    {
        public SelectSourceProbeWnd(CopyExperimentsVm viewModel)
        {
            // Set before InitializeComponent so that the XAML bindings find it.
            ViewModel = viewModel;
            InitializeComponent();
        }

        public CopyExperimentsVm ViewModel { get; private set; }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
