using System.Windows;
using Geolog.ViewModels.SubsidenceType;

namespace Geolog.Views.SubsidenceType
{
    /// <summary>
    /// Dialog choosing the IGE of a subsidence type calculation.
    /// </summary>
    internal sealed partial class SelectIgesWnd
    {
        /// <summary>
        /// The data context comes first, so that the IGE list is filled by the time the list box
        /// selects the current IGE by its Guid.
        /// </summary>
        public SelectIgesWnd(SelectIgesViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }

        private void OkBtn_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
