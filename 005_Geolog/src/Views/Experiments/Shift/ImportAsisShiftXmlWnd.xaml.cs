using System.Windows;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Shift.ImportAsis;

namespace Geolog.Views.Experiments.Shift
{
    /// <summary>
    /// Импорт среза из файлов АСИС: the caller's callback takes the result on OK.
    /// </summary>
    internal sealed partial class ImportAsisShiftXmlWnd : Window
    {
        public ImportAsisShiftXmlWnd(ImportAsisShiftXmlVM viewModel)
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
