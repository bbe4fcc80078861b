using System.Windows;
using Geolog.ViewModels.Stamp;

namespace Geolog.Windows
{
    /// <summary>
    /// Dialog that asks the parameters of the stamp measurements to generate.
    /// </summary>
    internal sealed partial class StampMeasuresGenWnd
    {
        public StampMeasuresGenWnd(GenMeasuresVM viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void OkBtn_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
