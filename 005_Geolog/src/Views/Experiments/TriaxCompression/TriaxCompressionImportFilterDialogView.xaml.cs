using System.Windows;
using Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression.Measures.Import;

namespace Geolog.Views.Experiments.TriaxCompression
{
    /// <summary>
    /// Filter dialog of an imported reading file; the caller's callback applies the filter on OK.
    /// </summary>
    internal sealed partial class TriaxCompressionImportFilterDialogView : Window
    {
        public TriaxCompressionImportFilterDialogView(TriaxCompressionImportFilterViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void Ok_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
