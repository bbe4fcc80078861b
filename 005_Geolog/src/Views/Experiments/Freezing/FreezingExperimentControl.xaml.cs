/*
 * Shows one freezing test's table and two plots, and ties each plot to the item viewer through an
 * OxyPlotModelHolder. The owning view must call SetBaseItemView before
 * OnItemViewerViewModelChanging, because the holders are created only there and the change handler
 * calls them without a null check.
 */
namespace Geolog.Views.Experiments.Freezing
{
    using AdditionalControls;
    using ViewModels.BaseCode;
    using ViewModels.Experiments.MechanicalExperiment.Freezing;

    /// <summary>
    /// One freezing test: its table and two plots (the freezing experiment view model is the DataContext).
    /// </summary>
    internal sealed partial class FreezingExperimentControl
    {
        public FreezingExperimentControl()
        {
            this.InitializeComponent();
        }

        private OxyPlotModelHolder _ltPlotHolder;
        private OxyPlotModelHolder _lnlLnTauPlotHolder;

        public void SetBaseItemView(IItemViewer itemViewer, FreezingExperimentltPlotModel ltPlot,
            FreezingExperimentLnlLnTauPlotModel lnlLnTauPlot)
        {
            // LtPlot and LnlLnTauPlot are the plot controls named in the XAML; the caller supplies
            // the models they show.
            _ltPlotHolder = new OxyPlotModelHolder(LtPlot, itemViewer, ltPlot);
            _lnlLnTauPlotHolder = new OxyPlotModelHolder(LnlLnTauPlot, itemViewer, lnlLnTauPlot);
        }

        public void OnItemViewerViewModelChanging(IItemViewerViewModel oldValue, IItemViewerViewModel newValue)
        {
            // Both holders get the same old and new view model, so the two plots switch items
            // together.
            _ltPlotHolder.ItemViewerVmChanging(oldValue, newValue);
            _lnlLnTauPlotHolder.ItemViewerVmChanging(oldValue, newValue);
        }
    }
}
