/*
 * Hosts the shrink plot. SetBaseItemView builds an OxyPlotModelHolder that ties together the
 * ShrinkPlot view, the item viewer and the ShrinkPlotModel. Later view-model changes and cleanup
 * are forwarded to that holder, so SetBaseItemView must run first because the other two methods
 * use it without a null check.
 */
namespace Geolog.Views.Experiments
{
    using AdditionalControls;
    using ViewModels.Experiments.MechanicalExperiment.Shrink;

    /// <summary>
    /// Interaction logic for ShrinkControl.xaml
    /// </summary>
    internal sealed partial class ShrinkControl : ISupportCleanUp
    {
        private OxyPlotModelHolder _plotModelHolder;

        public ShrinkControl()
        {
            this.InitializeComponent();
        }

        public void OnItemViewerViewModelChanging(Geolog.ViewModels.BaseCode.IItemViewerViewModel oldValue, Geolog.ViewModels.BaseCode.IItemViewerViewModel newValue)
        {
            _plotModelHolder.ItemViewerVmChanging(oldValue, newValue);
        }

        public void CleanUp()
        {
            _plotModelHolder.CleanUp();
        }

        public void SetBaseItemView(IItemViewer soilProbePropsView, ShrinkPlotModel shrinkPlotModel)
        {
            _plotModelHolder = new OxyPlotModelHolder(ShrinkPlot, soilProbePropsView, shrinkPlotModel);
        }
    }
}
