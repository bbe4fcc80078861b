using System.Windows;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Compression.ImportAsis;

namespace Geolog.Views.Experiments
{
    /// <summary>
    /// Dialog of the compression test import from ASIS export files; the view model holds the choice.
    /// </summary>
    public sealed partial class ImportAsisCompressionXmlWnd : Window
    {
        public ImportAsisCompressionXmlWnd(ImportAsisCompressionXmlVM viewModel)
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
