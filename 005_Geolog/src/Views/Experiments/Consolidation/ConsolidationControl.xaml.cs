/*
 * Shows the probe's consolidation table and two plots, and ties each plot to the item viewer
 * through an OxyPlotModelHolder. SetBaseItemView must run before OnItemViewerViewModelChanging,
 * since the holders stay null until it does and the change handler calls them.
 */
namespace Geolog.Views.Experiments.Consolidation
{
    using AdditionalControls;
    using ViewModels.BaseCode;
    using ViewModels.Experiments.MechanicalExperiment.Consolidation;

    /// <summary>
    /// The consolidation test of the probe: its table and two plots (the probe view model is the DataContext).
    /// </summary>
    internal sealed partial class ConsolidationControl
    {
        public ConsolidationControl()
        {
            this.InitializeComponent();
        }

        private OxyPlotModelHolder _firstPlotHolder;
        private OxyPlotModelHolder _secondPlotHolder;

        public void SetBaseItemView(IItemViewer itemViewer)
        {
            // Unlike the frozen compression control, this control creates both plot view models
            // itself, fresh on each call.
            _firstPlotHolder = new OxyPlotModelHolder(FirstPlot, itemViewer, new ConsolidationExperimentFirstPlotVM());
            _secondPlotHolder = new OxyPlotModelHolder(SecondPlot, itemViewer, new ConsolidationExperimentSecondPlotVM());
        }

        public void OnItemViewerViewModelChanging(IItemViewerViewModel oldValue, IItemViewerViewModel newValue)
        {
            // Both plots get the same old and new view model, so they switch items together.
            _firstPlotHolder.ItemViewerVmChanging(oldValue, newValue);
            _secondPlotHolder.ItemViewerVmChanging(oldValue, newValue);
        }
    }
}
