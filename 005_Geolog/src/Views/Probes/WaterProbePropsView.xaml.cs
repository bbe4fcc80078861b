using Geolog.ViewModels.BaseCode;

namespace Geolog.Views.Probes
{
    /// <summary>
    /// Interaction logic for WaterProbePropsView.xaml
    /// </summary>
    internal partial class WaterProbePropsView
    {

        public WaterProbePropsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs before the current item changes; without a single selection the first tab is shown
        /// again, so a tab that needs one item is not left open.
        /// </summary>
        protected override void IItemViewerViewModel_OnCurrentChanging(IItemViewModel oldVm, IItemViewModel newVm)
        {
            if (ItemViewerViewModel != null && !ItemViewerViewModel.HasSingleSelection)
            {
                MainTabControl.SelectedIndex = 0;
            }
        }

        protected override void FocusFirstField()
        {
            MainTabControl.SelectedIndex = 0;
            // Forces a layout pass so the text box on the newly selected tab can take focus.
            DepthTextBox.UpdateLayout();
            DepthTextBox.Focus();
        }

    }
}
