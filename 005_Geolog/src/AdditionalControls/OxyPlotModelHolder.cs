/*
 * Keeps a PlotView showing the plot model that follows the current item of the attached
 * item-viewer view model. ItemViewerVmChanging moves the CurrentChanging subscription from the old
 * viewer view model to the new one. Each item change goes to the IPlotModelHolder, and its
 * resulting Model is pushed into the control. CleanUp unsubscribes and hands the last item back to
 * the holder.
 */
using System.Windows;
using Geolog.ViewModels.BaseCode;
using OxyPlot.Wpf;

namespace Geolog.AdditionalControls
{
    internal sealed class OxyPlotModelHolder
    {
        private readonly PlotView _plotControl;
        private readonly IItemViewer _itemViewer;
        private readonly IPlotModelHolder _plotModel;

        internal OxyPlotModelHolder(PlotView plotControl, IItemViewer itemViewer, IPlotModelHolder plotModel)
        {
            _plotControl = plotControl;
            _itemViewer = itemViewer;
            _plotModel = plotModel;
        }

        public void ItemViewerVmChanging(IItemViewerViewModel oldViewerVm, IItemViewerViewModel newViewerVm)
        {
            if(oldViewerVm != null)
                oldViewerVm.CurrentChanging -= OnCurrentVmChanging;
            if (newViewerVm == null)
                return;
            newViewerVm.CurrentChanging += OnCurrentVmChanging;
            // Syncs at once so the plot shows the new viewer's item without waiting for its next
            // change; the old item is null when there was no previous viewer.
            OnCurrentVmChanging(oldViewerVm?.ItemVm, newViewerVm.ItemVm);
        }

        public void CleanUp()
        {
            if (_itemViewer.ItemViewerViewModel == null)
                return;
            _itemViewer.ItemViewerViewModel.CurrentChanging -= OnCurrentVmChanging;
            _plotModel.CleanUp(_itemViewer.ItemViewerViewModel.ItemVm);
        }

        private void OnCurrentVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
        {
            _plotModel.CurrentItemVmChanging(oldItemVm, newItemVm);
            _plotControl.Model = _plotModel.Model;
        }
    }
}
