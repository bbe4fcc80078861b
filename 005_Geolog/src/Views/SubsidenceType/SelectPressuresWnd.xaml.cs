using System.Windows;
using Geolog.ViewModels.SubsidenceType;

namespace Geolog.Views.SubsidenceType
{
    /// <summary>
    /// Dialog choosing the pressures of a subsidence type calculation.
    /// </summary>
    internal sealed partial class SelectPressuresWnd
    {
        public SelectPressuresWnd(SelectPressuresViewModel viewModel)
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
