/*
 * Draws a shrink curve with OxyPlot: volume against moisture as a line, plus a single marker at
 * the moisture of the shrink limit. CurrentItemVmChanging moves the ShrinkExpChanged subscription
 * from the old probe's shrink view model to the new one and draws at once. After that, each change
 * rebuilds the points in RedrawPlot, and CleanUp drops the subscription.
 */
using Geolog.ViewModels.BaseCode;
using Geolog.AdditionalControls;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using Geolog.ViewModels.Probes;
using Common.Utils;
using System.Linq;
using Geolog.Helpers;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shrink
{
	public sealed class ShrinkPlotModel : IPlotModelHolder
	{
		public ShrinkPlotModel()
		{
			_plotModel = new PlotModel
			{
				LegendPosition = LegendPosition.RightBottom,
				LegendPlacement = LegendPlacement.Outside
			};
			
			// AbsoluteMinimum 0 with zoom and pan off keeps the moisture axis from going negative.
			_wAxis = new LinearAxis()
			{
				Title = "W",
				Unit = "д.е.", Position = AxisPosition.Bottom,
				AbsoluteMinimum = 0, 
				IsZoomEnabled = false, IsPanEnabled = false, Key = "wAxis"
			};

			_vAxis = new LinearAxis()
			{
				Title = "V", Unit = "см³", Position = AxisPosition.Right,
				AbsoluteMinimum = 0,
				IsZoomEnabled = false, IsPanEnabled = false, Key = "vAxis"
			};
          
			// One tracker format carrying both units is shared by both series.
			var _trackerStringFormatter = OxyPlotHelpers.Create2DTrackerFormatString(_wAxis.Unit, _vAxis.Unit);
			
			_line = new LineSeries
			{
				Title = "Кривая усадки",
				Color = OxyColors.Blue,
				XAxisKey = _wAxis.Key, YAxisKey = _vAxis.Key,
				MarkerType = MarkerType.Circle, MarkerSize = 4, MarkerFill = OxyColors.Green,
				TrackerFormatString = _trackerStringFormatter
			};

			_wSeries = new LineSeries
			{
				Title = "Влажность на пределе усадки, д.е.",
				Color = OxyColors.Red,
				XAxisKey = _wAxis.Key, YAxisKey = _vAxis.Key,
				MarkerStroke = OxyColors.Red,
				MarkerType = MarkerType.Star, MarkerSize = 4,
				TrackerFormatString = _trackerStringFormatter
			};

			_plotModel.Axes.Add(_vAxis);
			_plotModel.Axes.Add(_wAxis);
			_plotModel.Series.Add(_line);
			_plotModel.Series.Add(_wSeries);
		}

		public PlotModel Model => _plotModel;

		private readonly PlotModel _plotModel;
		private readonly LineSeries _line;
		private readonly LineSeries _wSeries;

		private readonly LinearAxis _wAxis, _vAxis;

		public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
		{
			// Unsubscribing keeps the previous probe's changes from redrawing this plot.
			if (oldItemVm != null)
				((SoilProbeVM) oldItemVm).Shrink.ShrinkExpChanged -= RedrawPlot;
			if (newItemVm == null) return;
			var shrink = ((SoilProbeVM) newItemVm).Shrink;
			shrink.ShrinkExpChanged += RedrawPlot;
			// Drawn immediately, since no change event is pending for the newly selected probe.
			RedrawPlot(shrink);
		}

		private void RedrawPlot(ShrinkExperimentViewModel experimentVm)
		{
			_line.Points.Clear();
			_wSeries.Points.Clear();
			// The plot is invalidated right after clearing, so it shows empty even when a later
			// check returns early.
			_plotModel.InvalidatePlot(true);
			var collection = experimentVm.CollectionData;
			if (collection == null) return;
			double? wValue, wYValue;
			wYValue = null;
			var points = collection.ExperimentPoints.ToArray();
			// Without data points, neither the curve nor the marker is drawn.
			if (!points.Any()) return;
			if (experimentVm.WpManualInput)
			{
				wValue = experimentVm.ShrinkWp.Value;
				var maxPoint = points.Max(item => item.X);
				// A manual Wp is placed on the curve only within 0 to the largest X. For example,
				// with X up to 0.25, a Wp of 0.3 gets no marker.
				if (wValue.HasValue && MathUtils.GreaterEqual(wValue.Value, 0) && MathUtils.LessEqual(wValue.Value, maxPoint))
					wYValue = LinearInterpolation.Calculate(points, wValue.Value);
			}
			else
			{
				// In automatic mode, both marker coordinates come from the collection's computed
				// WyX and WyY.
				wValue = collection.ExperimentsCollection.WyX;
				wYValue = collection.ExperimentsCollection.WyY;
			}

			if (wValue.HasValue && wYValue.HasValue)
				_wSeries.Points.Add(new DataPoint(wValue.Value, wYValue.Value));
			_line.Points.AddRange(points.Select(item => new DataPoint(item.X, item.Y)));
			// Minimums are reset to 0 on every redraw.
			_vAxis.Minimum = 0;
			_wAxis.Minimum = 0;
			_plotModel.InvalidatePlot(true);
		}

		public void CleanUp(IItemViewModel itemVm)
		{
			if (itemVm is SoilProbeVM probe)
				probe.Shrink.ShrinkExpChanged -= RedrawPlot;
		}
	}
}
