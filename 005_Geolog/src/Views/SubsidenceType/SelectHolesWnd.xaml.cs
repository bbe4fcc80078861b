using System.Windows;
using Geolog.ViewModels.SubsidenceType;

namespace Geolog.Views.SubsidenceType
{
    /// <summary>
    /// Dialog choosing the holes of a subsidence type calculation.
    /// </summary>
    internal sealed partial class SelectHolesWnd
    {
        public SelectHolesWnd(SelectHolesViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        /// <summary>
        /// A button raises Click before it runs its command, so AcceptHoles has run by the time
        /// ShowDialog returns to the caller.
        /// </summary>
        private void OkBtn_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
