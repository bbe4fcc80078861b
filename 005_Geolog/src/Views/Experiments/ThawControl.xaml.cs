/*
 * Hosts the thaw test's diagram through an OxyPlotModelHolder created in SetBaseItemView, and
 * forwards item-viewer view-model changes to it, so SetBaseItemView must run first. The control
 * also takes the Measures grid's context menu away while a cell is being edited and restores it
 * once the edit ends.
 */
namespace Geolog.Views.Experiments
{
    using System.Windows.Controls;
    using AdditionalControls;
    using OxyPlot;
    using OxyPlot.Series;
    using ViewModels.BaseCode;
    using ViewModels.Experiments.MechanicalExperiment.Thaw;

    /// <summary>
    /// Interaction logic for ThawControl.xaml
    /// </summary>
    internal sealed partial class ThawControl
    {
        private OxyPlotModelHolder _plotModelHolder;

        public ThawControl()
        {
            this.InitializeComponent();
        }

        public void SetBaseItemView(IItemViewer itemViewer, ThawDiagramViewModel plotModel)
        {
            _plotModelHolder = new OxyPlotModelHolder(Diagram, itemViewer, plotModel);
        }
        /// <summary>
        /// Holds the Measures grid's menu only from the start of a cell edit until that edit ends.
        /// </summary>
        private ContextMenu _measuresContextMenu;
        private void OnBeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            if (sender == Measures)
            {
                this._measuresContextMenu = Measures.ContextMenu;
                Measures.ContextMenu = null;
            }
        }

        private void OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (sender == Measures)
            {
                // Restores the menu whether the edit is committed or cancelled.
                Measures.ContextMenu = this._measuresContextMenu;
            }
        }

        public void OnItemViewerViewModelChanging(ViewModels.BaseCode.IItemViewerViewModel oldValue, ViewModels.BaseCode.IItemViewerViewModel newValue)
        {
            _plotModelHolder.ItemViewerVmChanging(oldValue, newValue);
        }
    }
}
