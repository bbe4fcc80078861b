using System.Windows.Controls;
using Geolog.ViewModels.FieldDevices.ImpellerDevice;
using Geolog.ViewModels.Impeller;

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

        /// <summary>
        /// A pick copies the device's name and constants into the test (SelectedImpellerVM is
        /// write-only). The box follows SelectedDeviceName one way, so a selection that only
        /// follows the test shown (whose device has that name already) writes nothing: a write on
        /// each change of test would overwrite that test's constants.
        /// </summary>
        private void Impeller_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ItemViewerViewModel?.ItemVm is ImpellerVM impeller
                && ((ComboBox)sender).SelectedItem is ImpellerDeviceViewModel device
                && device.Name != impeller.SelectedDeviceName)
                impeller.SelectedImpellerVM = device;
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
