/*
 * Draws a soil probe's compression experiment as an OxyPlot chart. Three line series share the top
 * load axis: two plot against a reversed left axis, and one plots against a right axis that can be
 * hidden. CurrentItemVmChanging moves the CompressionExperimentChanged subscription from the old
 * probe to the new one and redraws from the new probe's table. CleanUp only removes that
 * subscription. ReconstructPlot rebuilds every point from scratch, sets series and axis visibility
 * from the parent experiment's flags, then invalidates the single PlotModel exposed through Model.
 */
using System.Drawing;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Probes;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using Geolog.AdditionalControls;
using Geolog.Helpers;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Compression
{
	public sealed class CompressionExperimentPlotVM : IPlotModelHolder
	{
		public CompressionExperimentPlotVM()
		{
			Model.Axes.Add(new LinearAxis
			{
				Title = "Вертикальное давление",
				Unit = "МПа",
				IsZoomEnabled = false,
				IsPanEnabled = false,
				Position = AxisPosition.Top,
				MajorGridlineStyle = LineStyle.Dot,
				Key = "T"
			});

			// StartPosition 1 and EndPosition 0 reverse this axis, so larger relative compression
			// values plot lower on the chart.
			Model.Axes.Add(new LinearAxis
			{
				Title = "Относительное сжатие",
				Unit = "д.е.",
				Position = AxisPosition.Left,
				StartPosition = 1,
				EndPosition = 0,
				IsZoomEnabled = false,
				IsPanEnabled = false,
				MajorGridlineStyle = LineStyle.Dot,
				Key = "L"
			});

			// Kept in a field because ReconstructPlot shows or hides this axis together with its
			// series.
			_sigPrAxis = new LinearAxis
			{
				Title = "Просадочность",
				Unit = "д.е.",
				Position = AxisPosition.Right,
				StartPosition = 0,
				EndPosition = 1,
				IsZoomEnabled = false,
				IsPanEnabled = false,
				MajorGridlineStyle = LineStyle.Dot,
				Key = "R"
			};

			Model.Axes.Add(_sigPrAxis);

			// One tracker format is shared by all three series, since all of them plot MPa against
			// д.е.
			var trackFormatString = OxyPlotHelpers.Create2DTrackerFormatString("МПа", "д.е.");

			_plotDataLineSeries1 = new LineSeries
			{
				Title = "1-я кривая",
				Color = OxyColors.Blue,
				MarkerType = MarkerType.Circle,
				MarkerSize = 4,
				XAxisKey = "T",
				YAxisKey = "L",
				MarkerFill = OxyColors.Blue,
				TrackerFormatString = trackFormatString,
			};

			Model.Series.Add(_plotDataLineSeries1);

			_plotDataLineSeries2 = new LineSeries
			{
				Title = "2-я кривая",
				Color = OxyColors.Green,
				MarkerType = MarkerType.Circle,
				MarkerSize = 4,
				XAxisKey = "T",
				YAxisKey = "L",
				MarkerFill = OxyColors.Green,
				TrackerFormatString = trackFormatString
			};

			Model.Series.Add(_plotDataLineSeries2);

			_plotDataLineSeriesSigPr = new LineSeries
			{
				Title = "Просадочность",
				Color = OxyColors.DarkOrange,
				LineStyle = LineStyle.Dash,
				MarkerType = MarkerType.Circle,
				MarkerSize = 4,
				XAxisKey = "T",
				YAxisKey = "R",
				MarkerFill = OxyColors.DarkOrange,
				TrackerFormatString = trackFormatString
			};

			Model.Series.Add(_plotDataLineSeriesSigPr);
		}

		public PlotModel Model
		{
			get { return _plotModel; }
		}

		/// <summary>
		/// Both arguments are cast straight to SoilProbeVM, so a non-null item of any other type
		/// throws InvalidCastException.
		/// </summary>
		public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
		{
			if (oldItemVm != null)
			{
				((SoilProbeVM) oldItemVm).Compression.CompressionExperimentChanged -= ReconstructPlot;
			}

			if (newItemVm == null)
			{
				return;
			}

			var compression = ((SoilProbeVM) newItemVm).Compression;
			compression.CompressionExperimentChanged += ReconstructPlot;
			// Draws the new probe's current table right away instead of waiting for the next
			// change event.
			ReconstructPlot(compression.CompressionExperimentTable);
		}

		public void CleanUp(IItemViewModel itemVm)
		{
			var soilProbeVm = itemVm as SoilProbeVM;

			if (soilProbeVm != null)
			{
				soilProbeVm.Compression.CompressionExperimentChanged -= ReconstructPlot;
			}
		}

		/// <summary>
		/// Points are cleared first so repeated calls never pile up. A null table leaves all series
		/// empty but keeps whatever visibility the previous table set.
		/// </summary>
		private void ReconstructPlot(CompressionExperimentTableVM table)
		{
			_plotDataLineSeries1.Points.Clear();
			_plotDataLineSeries2.Points.Clear();
			_plotDataLineSeriesSigPr.Points.Clear();

			if (table != null)
			{
				foreach (var item in table.DataCollection)
				{
					// Null values are skipped per series. For rows at loads 0.1, 0.2 and 0.3 where
					// Shrinkage is null at 0.2, the first curve runs straight from 0.1 to 0.3,
					// while the other series may still have a point at 0.2.
					if (item.Shrinkage != null)
					{
						_plotDataLineSeries1.Points.Add(new DataPoint(item.Load, item.Shrinkage.Value));
					}

					if (item.ShrinkageW != null)
					{
						_plotDataLineSeries2.Points.Add(new DataPoint(item.Load, item.ShrinkageW.Value));
					}

					if (item.RelativeSigPr != null)
					{
						_plotDataLineSeriesSigPr.Points.Add(new DataPoint(item.Load, item.RelativeSigPr.Value));
					}
				}

				var parent = table.ParentExperiment;
				_plotDataLineSeries2.IsVisible = parent.IsSecondCurveExist;
				// The dashed series and the right axis are shown only when IsNotSubsidence is
				// false and IsSecondCurveExist is true. They are toggled together so the axis
				// never appears without its data.
				var sigPrVisible = !parent.IsNotSubsidence && parent.IsSecondCurveExist;
				_sigPrAxis.IsAxisVisible = sigPrVisible;
				_plotDataLineSeriesSigPr.IsVisible = sigPrVisible;
			}

			// Passing true makes OxyPlot re-read the series points, which is needed because the
			// points were replaced in place.
			Model.InvalidatePlot(true);
		}

		private readonly LineSeries _plotDataLineSeries1;
		private readonly LineSeries _plotDataLineSeries2;
		private readonly LineSeries _plotDataLineSeriesSigPr;
		private readonly LinearAxis _sigPrAxis;
		/// <summary>
		/// Created at field initialization so the constructor can add axes and series to it before
		/// anything else runs.
		/// </summary>
		private readonly PlotModel _plotModel = new PlotModel { IsLegendVisible = false };
	}
}
