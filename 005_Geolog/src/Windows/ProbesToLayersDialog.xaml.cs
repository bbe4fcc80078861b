using System.Windows;
using Geolog.ViewModels.Probes;

namespace Geolog.Windows
{
    /// <summary>
    /// Edits the new layers that the selected probes give to each of their holes.
    /// </summary>
    internal sealed partial class ProbesToLayersDialog
    {
        public ProbesToLayersDialog(ProbesToLayersVm viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }

        private void OkBtn_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
