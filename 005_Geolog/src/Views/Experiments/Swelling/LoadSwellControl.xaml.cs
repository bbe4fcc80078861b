/*
 * Hosts the load-swell plot in SwellingLoadPlotControl through an OxyPlotModelHolder that
 * SetBaseItemView builds from the item viewer and a LoadSwellPlotModel. Item-viewer view-model
 * changes and CleanUp go straight to that holder. SetBaseItemView therefore has to be called
 * before either of them, because until then _plotModelHolder is null.
 */
namespace Geolog.Views.Experiments.Swelling
{
    using AdditionalControls;
    using OxyPlot;
    using OxyPlot.Series;
    using Fasterflect;
    using OxyPlot.Axes;
    using ViewModels.Experiments.Swelling.LoadSwell;

    /// <summary>
    /// Interaction logic for LoadSwellControl.xaml
    /// </summary>
    internal sealed partial class LoadSwellControl : ISupportCleanUp
    {
        private OxyPlotModelHolder _plotModelHolder;

        public LoadSwellControl()
        {
            this.InitializeComponent();
        }

        public void SetBaseItemView(IItemViewer soilProbePropsView,
            LoadSwellPlotModel maxDensityWetPlotModel)
        {
            // Calling this again replaces the holder without cleaning up the previous one.
            _plotModelHolder = new OxyPlotModelHolder(SwellingLoadPlotControl, soilProbePropsView, maxDensityWetPlotModel);
        }

        public void OnItemViewerViewModelChanging(ViewModels.BaseCode.IItemViewerViewModel oldValue, ViewModels.BaseCode.IItemViewerViewModel newValue)
        {
            _plotModelHolder.ItemViewerVmChanging(oldValue, newValue);
        }

        public void CleanUp()
        {
            _plotModelHolder.CleanUp();
        }
    }
}
