using System.Windows;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Shift;

namespace Geolog.Views.Experiments.Shift
{
    /// <summary>
    /// Измерение среза: the caller's callback takes the result on OK.
    /// </summary>
    internal sealed partial class ShearMeasureEditWnd : Window
    {
        public ShearMeasureEditWnd(ShearMeasureEditVM viewModel)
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
