/*
 * Holds a plot model and gets calls when the current item view model changes and when an item view
 * model needs cleanup.
 */
using OxyPlot;
using Geolog.ViewModels.BaseCode;

namespace Geolog.AdditionalControls
{
    internal interface IPlotModelHolder
    {
        PlotModel Model { get; }

        void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm);

        void CleanUp(IItemViewModel itemVm);
    }
}
