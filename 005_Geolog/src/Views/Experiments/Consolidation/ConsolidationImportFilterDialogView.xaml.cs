using System.Windows;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Consolidation.Import;

namespace Geolog.Views.Experiments
{
    /// <summary>
    /// Filter dialog of an imported reading file; the caller's callback applies the filter on OK.
    /// </summary>
    internal sealed partial class ConsolidationImportFilterDialogView : Window
    {
        public ConsolidationImportFilterDialogView(ConsolidationImportFilterViewModel viewModel)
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
