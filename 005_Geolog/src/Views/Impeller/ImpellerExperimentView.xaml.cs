using System.Windows.Controls;

namespace Geolog.Views.Impeller
{
    internal sealed partial class ImpellerExperimentView
    {
        public ImpellerExperimentView()
        {
            InitializeComponent();
        }

        protected override void IItemViewerViewModel_OnCurrentChanging(
            Geolog.ViewModels.BaseCode.IItemViewModel oldVm, Geolog.ViewModels.BaseCode.IItemViewModel newVm)
        {
            // With a single selection or no viewer model, the current tab is kept.
            if (ItemViewerViewModel == null || ItemViewerViewModel.HasSingleSelection)
                return;
            // For any other selection the view returns to the first tab.
            MainTabControl.SelectedIndex = 0;
        }

        protected override void FocusFirstField()
        {
            // Switch to the first tab first, so the name box is in the visual tree.
            MainTabControl.SelectedIndex = 0;
            // The Tab Control needs layout update!
            NameTBox.UpdateLayout();
            // Focus only after the layout pass, when the box on the new tab has been laid out.
            NameTBox.Focus();
        }
    }
}
