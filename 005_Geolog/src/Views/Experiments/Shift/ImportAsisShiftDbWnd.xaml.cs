using System.Windows;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Shift.ImportAsis;

namespace Geolog.Views.Experiments.Shift
{
    /// <summary>
    /// Импорт среза из базы АСИС: the caller's callback takes the result on OK.
    /// </summary>
    internal sealed partial class ImportAsisShiftDbWnd : Window
    {
        public ImportAsisShiftDbWnd(ImportAsisShiftDbVM viewModel)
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
