/*
 * Code-behind for a dialog that takes an experiment view model as its data context and closes with
 * a true result on OK.
 */
using System.Windows;
using Geolog.Views.Experiments;
using Geolog.Windows.BaseCode;

namespace Geolog.Views.Experiments
{
    internal sealed partial class InformationOfExperiment : SaveStateDlg
    {
        public InformationOfExperiment(BaseInformationOfExperiment viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void Ok_Button_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog returns this true value to its caller; WPF allows setting DialogResult
            // only on a window opened with ShowDialog.
            DialogResult = true;
            Close();
        }
    }
}
