/*
 * Properties panel for a hole, holding a thermometry plot and an AllProbesViewerVM. Both follow
 * the panel's item viewer view model. When that view model is replaced, both are told before
 * anything else happens. When the current item changes without a single selection, the panel
 * returns to the first tab. Cleanup releases the plot holder, the local probes view model and the
 * project-wide probes collection reached through VMLocator.
 */
using System.Windows.Controls;
using Geolog.AdditionalControls;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Holes.Thermometries;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Geolog.Views.Holes
{
    /// <summary>
    /// Interaction logic for HolePropsView.xaml
    /// </summary>
    internal sealed partial class HolePropsView : BaseItemPropsView
    {
        private readonly OxyPlotModelHolder _plotModelHolder;

        private readonly AllProbesViewerVM _allProbesVm;
        public AllProbesViewerVM AllProbesVm => _allProbesVm;

        public HolePropsView()
        {
            // This runs before InitializeComponent, so AllProbesVm is already non-null while the
            // XAML loads.
            _allProbesVm = new AllProbesViewerVM();
            InitializeComponent();
            // This must come after InitializeComponent, because ThermomemtryPlotControl exists
            // only once the XAML has been loaded.
            _plotModelHolder = new OxyPlotModelHolder(ThermomemtryPlotControl, this, new ThermometryPlotModel());
        }

        protected override void OnItemViewerViewModelChanging(IItemViewerViewModel oldValue, IItemViewerViewModel newValue)
        {
            _allProbesVm.ItemViewerViewModelChanging(oldValue, newValue);
            _plotModelHolder.ItemViewerVmChanging(oldValue, newValue);
        }

        protected override void IItemViewerViewModel_OnCurrentChanging(IItemViewModel oldVm, IItemViewModel newVm)
        {
            // The null check covers the time before a view model is attached. With no selection or
            // several selected items, only the first tab is shown.
            if (ItemViewerViewModel != null && !ItemViewerViewModel.HasSingleSelection)
            {
                MainTabControl.SelectedIndex = 0;
            }
        }

        protected override void FocusFirstField()
        {
            MainTabControl.SelectedIndex = 0;
            // UpdateLayout after the tab switch lets the name box be laid out before Focus is
            // called on it.
            NameTbox.UpdateLayout();
            NameTbox.Focus();
        }

        protected override void CleanupInternal()
        {
            _plotModelHolder.CleanUp();
            _allProbesVm.Cleanup();
            VMLocator.ModelStatic.ProjectData.AllProbesCollectionVM.Cleanup();
        }
    }
}
