/*
 * Shows the frozen-soil compression table and two plots, and ties each plot to the item viewer
 * through an OxyPlotModelHolder. The owning view must call SetBaseItemView before
 * OnItemViewerViewModelChanging, because the holders are created only there and the change handler
 * calls them without a null check.
 */
namespace Geolog.Views.Experiments.CompressionFrozen
{
    using AdditionalControls;
    using ViewModels.BaseCode;
    using ViewModels.Experiments.MechanicalExperiment.CompressionFrozen;

    /// <summary>
    /// The compression test of frozen soil: its table and two plots (the probe view model is the DataContext).
    /// </summary>
    internal sealed partial class CompressionFrozenControl
    {
        public CompressionFrozenControl()
        {
            this.InitializeComponent();
        }

        private OxyPlotModelHolder _firstPlotHolder;
        private OxyPlotModelHolder _secondPlotHolder;

        public void SetBaseItemView(IItemViewer itemViewer, CompressionFrozenExperimentFirstPlotVM firstPlot,
            CompressionFrozenExperimentSecondPlotVM secondPlot)
        {
            // FirstPlot and SecondPlot are the plot controls named in the XAML; the caller
            // supplies the plot view models.
            _firstPlotHolder = new OxyPlotModelHolder(FirstPlot, itemViewer, firstPlot);
            _secondPlotHolder = new OxyPlotModelHolder(SecondPlot, itemViewer, secondPlot);
        }

        public void OnItemViewerViewModelChanging(IItemViewerViewModel oldValue, IItemViewerViewModel newValue)
        {
            // Both holders get the same old and new view model, so the two plots switch items
            // together.
            _firstPlotHolder.ItemViewerVmChanging(oldValue, newValue);
            _secondPlotHolder.ItemViewerVmChanging(oldValue, newValue);
        }
    }
}
