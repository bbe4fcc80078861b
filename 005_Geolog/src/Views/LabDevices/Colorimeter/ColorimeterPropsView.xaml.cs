/*
 * Properties view for a colorimeter item. It owns an OxyPlot holder that binds PlotControl to a
 * colorimeter plot model, and it passes view-model changes and cleanup on to that holder.
 */
using System.Windows;
using Geolog.AdditionalControls;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.LabDevices.Colorimeter;

namespace Geolog.Views.LabDevices.Colorimeter
{
	internal partial class ColorimeterPropsView : BaseItemPropsView
	{
		private readonly OxyPlotModelHolder _plotModelHolder;

		public ColorimeterPropsView()
		{
			InitializeComponent();
			// Built after InitializeComponent so that PlotControl already exists when the holder
			// receives it.
			_plotModelHolder = new OxyPlotModelHolder(PlotControl, this, new ColorimeterPlotModel());
		}

		protected override void OnItemViewerViewModelChanging(IItemViewerViewModel oldValue, IItemViewerViewModel newValue)
		{
			_plotModelHolder.ItemViewerVmChanging(oldValue, newValue);
		}

		protected override void FocusFirstField()
		{
			// Skips focusing when the name box is hidden.
			if (NameTbox.IsVisible)
			{
				NameTbox.Focus();
			}
		}

		protected override void CleanupInternal()
		{
			_plotModelHolder.CleanUp();
		}
	}
}
