using System.Windows;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Compression.ImportAsis;

namespace Geolog.Views.Experiments
{
    /// <summary>
    /// Dialog of the compression test import from an ASIS database; the view model holds the choice.
    /// </summary>
    public sealed partial class ImportAsisCompressionDbWnd : Window
    {
        public ImportAsisCompressionDbWnd(ImportAsisCompressionDbVM viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            ContentRendered += (s, e) => viewModel.ContentRenderedCmd?.Execute(null);
        }

        private void Ok_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
