/*
 * Builds an OxyPlot chart of a consolidation test against the square root of time and keeps it up
 * to date: the measured curve, two straight lines and their intersection point. When the selected
 * sample changes, the host calls CurrentItemVmChanging. It moves the event subscriptions from the
 * old sample's consolidation view model to the new one and redraws at once. After that, change
 * events call ReconstructPlot for the curve and ReconstructTangent for the lines and the point.
 * Both redraw methods read the stored consolidation view model, so it must be set before they run.
 */
using System;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Probes;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Consolidation
{
	public sealed class ConsolidationExperimentFirstPlotVM: IPlotModelHolder
	{
		#region Properties

		public PlotModel Model { get; } = new PlotModel { IsLegendVisible = false};
		/// <summary>
		/// Consolidation view model of the selected sample. It is assigned before the handlers are
		/// subscribed, so any event that reaches them finds it set.
		/// </summary>
		private ConsolidationExperimentVM NewItemVm { get; set; }

		#endregion

		#region Fields

		private readonly LineSeries _plotDataLineSeries1;
		private readonly LineSeries _plotDataLineSeriesTangent;
		private readonly LineSeries _plotDataLineSeriesTangent015;
		private readonly LineSeries _plotDataLineSeriesIntersect;
		
		#endregion

		#region Constructors

		public ConsolidationExperimentFirstPlotVM()
		{
			Model.Axes.Add(new LinearAxis
			{
				Title = "Корень из времени",
				Position = AxisPosition.Top,
				IsZoomEnabled = false,
				IsPanEnabled = false,
				MajorGridlineStyle = LineStyle.Dot,
				Key = "T"
			});
			// StartPosition 1 and EndPosition 0 flip this axis, so compression grows downward from
			// the time axis at the top.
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
			var formatString = OxyPlotHelpers.Create2DConsolTrackerFormatString(null, null);
			_plotDataLineSeries1 = new LineSeries
			{
				Title = "Кривая консолидации",
				Color = OxyColors.Blue,
				MarkerType = MarkerType.Circle,
				MarkerSize = 3,
				XAxisKey = "T",
				YAxisKey = "L",
				MarkerFill = OxyColors.Blue,
				TrackerFormatString = formatString,
			};
			Model.Series.Add(_plotDataLineSeries1);
			_plotDataLineSeriesTangent = new LineSeries
			{
				Title = "Прямая наилучшего приближения к начальной части кривой",
				Color = OxyColors.Green,
				MarkerType = MarkerType.Circle,
				MarkerSize = 3,
				XAxisKey = "T",
				YAxisKey = "L",
				MarkerFill = OxyColors.Green,
				TrackerFormatString = formatString
			};
			Model.Series.Add(_plotDataLineSeriesTangent);

			_plotDataLineSeriesTangent015 = new LineSeries
			{
				Title = "Вторая прямая (1.15)",
				Color = OxyColors.DarkOrange,
				LineStyle = LineStyle.Dash,
				MarkerType = MarkerType.Circle,
				MarkerSize = 3,
				XAxisKey = "T",
				YAxisKey = "L",
				MarkerFill = OxyColors.DarkOrange,
				TrackerFormatString = formatString
			};
			Model.Series.Add(_plotDataLineSeriesTangent015);

			_plotDataLineSeriesIntersect = new LineSeries
			{
				Title = "Пересечение",
				Color = OxyColors.Yellow,
				LineStyle = LineStyle.Dash,
				MarkerType = MarkerType.Circle,
				MarkerSize = 4,
				XAxisKey = "T",
				YAxisKey = "L",
				MarkerFill = OxyColors.Yellow,
				TrackerFormatString = formatString
			};
			Model.Series.Add(_plotDataLineSeriesIntersect);
		}

		#endregion

		#region IPlotModelHolder impl

		public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
		{

			if (oldItemVm != null)
			{
				((SoilProbeVM)oldItemVm).Consolidation.ConsolidationExperimentChanged -= ReconstructPlot;
				((SoilProbeVM)oldItemVm).Consolidation.ConsolidationFirstTangentChanged -= ReconstructTangent;
			}
			// With no new sample, the old handlers are removed but the series keep their last
			// points.
			if (newItemVm == null) return;
			// This is stored before subscribing and redrawing because both redraw methods read
			// DataObject through it.
			NewItemVm = ((SoilProbeVM)newItemVm).Consolidation;
			NewItemVm.ConsolidationExperimentChanged += ReconstructPlot;
			NewItemVm.ConsolidationFirstTangentChanged += ReconstructTangent;
			ReconstructPlot(NewItemVm.ConsolidationExperimentTable);
			ReconstructTangent(NewItemVm.EpsilonFirstTangent);
		}

		public void CleanUp(IItemViewModel itemVm)
		{
			// The pattern match quietly skips items of any other type, while the casts in
			// CurrentItemVmChanging throw InvalidCastException.
			if (itemVm is SoilProbeVM vm)
			{
				vm.Consolidation.ConsolidationExperimentChanged -= ReconstructPlot;
			}
		}

		#endregion

		#region Private members

		private void ReconstructPlot(ConsolidationExperimentTableVM table)
		{
			_plotDataLineSeries1.Points.Clear();
			// Without an experiment data object the curve stays empty, even when a table is
			// passed.
			if (NewItemVm.DataObject == null)
			{
				Model.InvalidatePlot(true);
				return;
			}
			if (table != null)
			{
				foreach (var vm in table.DataCollection)
				{
					// Rows that lack either value are skipped, so the curve joins only the
					// complete rows.
					if (vm.Shrinkage != null && vm.SqrtTime != null)
					{
						_plotDataLineSeries1.Points.Add(new DataPoint(vm.SqrtTime.Value, vm.Shrinkage.Value));
					}
				}
				
				
				_plotDataLineSeries1.InterpolationAlgorithm = InterpolationAlgorithms.CanonicalSpline;
			}
			Model.InvalidatePlot(true);
		}
		private void ReconstructTangent(double? pointX)
		{
			_plotDataLineSeriesTangent.Points.Clear();
			_plotDataLineSeriesTangent015.Points.Clear();
			_plotDataLineSeriesIntersect.Points.Clear();
			var exp = NewItemVm.DataObject;
			if (exp == null) return;
			// The .Value reads throw on a null result, so this branch depends on SqrtCalcIsValid
			// holding only when every endpoint and the t90 values are set.
			if (exp.SqrtCalcIsValid)
			{
				_plotDataLineSeriesTangent.Points.Add(new DataPoint(exp.SqrtTangentStartX.Value, exp.SqrtTangentStartY.Value));
				_plotDataLineSeriesTangent.Points.Add(new DataPoint(exp.SqrtTangentEndX.Value, exp.SqrtTangentEndY.Value));
				_plotDataLineSeriesTangent015.Points.Add(new DataPoint(exp.SqrtTangent015StartX.Value, exp.SqrtTangent015StartY.Value));
				_plotDataLineSeriesTangent015.Points.Add(new DataPoint(exp.SqrtTangent015EndX.Value, exp.SqrtTangent015EndY.Value));
				// The t90 time is converted onto the square-root axis here, so a stored 16 is
				// drawn at x = 4, while its compression is used unchanged.
				_plotDataLineSeriesIntersect.Points.Add(new DataPoint(Math.Sqrt(exp.ConsolSqrtTimet90.Value), exp.ConsolSqrtTimeEpsilon90.Value));

			}
			Model.InvalidatePlot(true);
		}

		#endregion
		
	}
}
