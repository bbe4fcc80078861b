/*
 * Builds an OxyPlot chart of the same consolidation test against time in minutes on a logarithmic
 * axis and keeps it up to date. It shows the measured curve, a tangent, a line on the final part,
 * a short D0 marker and an intersection point. CurrentItemVmChanging moves four event
 * subscriptions from the old sample's consolidation view model to the new one, then redraws each
 * part whose inputs are set. Later change events call one redraw method per part: ReconstructPlot
 * for the curve and D0, then ReconstructTangent, ReconstructLine and ReconstructIntersect. Each
 * method clears only its own series and reads the stored consolidation view model.
 */
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Probes;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Consolidation
{
	public sealed class ConsolidationExperimentSecondPlotVM:IPlotModelHolder
	{
		#region Properties
		
		public PlotModel Model { get; } = new PlotModel { IsLegendVisible = false};
		/// <summary>
		/// This is set in CurrentItemVmChanging before any redraw, and every redraw method reads
		/// DataObject through it.
		/// </summary>
		private ConsolidationExperimentVM NewItemVm { get; set; }

		#endregion

		#region Fields
		
		private readonly LineSeries _plotDataLineSeries1;
		private readonly LineSeries _plotDataLineTangent;
		private readonly LineSeries _plotDataLineTangent2;
		private readonly LineSeries _plotDataPointD0;
		private readonly LineSeries _plotDataPoint100;
		
		#endregion

		#region Constructors

		public ConsolidationExperimentSecondPlotVM()
		{
			// A logarithmic axis has no place for zero or negative times, which is why
			// ReconstructPlot drops rows with zero time.
			Model.Axes.Add(new LogarithmicAxis
			{
				Title = "Время в минутах",
				Position = AxisPosition.Top,
				IsZoomEnabled = false,
				IsPanEnabled = false,
				Minimum = 0,
				MajorGridlineStyle = LineStyle.Dot,
				Key = "T"
			});
			Model.Axes.Add(new LinearAxis
			{
				Title = "Относительное сжатие",
				Unit = "д.е.",
				Position = AxisPosition.Left,
				StartPosition = 1,
				EndPosition = 0,
				IsZoomEnabled = false,
				IsPanEnabled = false,
				Minimum = 0,
				MajorGridlineStyle = LineStyle.Dot,
				Key = "L"
			});
			// The tracker text adds the minute unit to the time value. The D0 series uses its own
			// format instead.
			var formatString = OxyPlotHelpers.Create2DConsolTrackerFormatString("мин", null);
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
			_plotDataLineTangent = new LineSeries
			{
				Title = "Касательная к точке перегиба",
				Color = OxyColors.Green,
				MarkerType = MarkerType.Circle,
				MarkerSize = 3,
				XAxisKey = "T",
				YAxisKey = "L",
				MarkerFill = OxyColors.Green,
				TrackerFormatString = formatString
			};
			Model.Series.Add(_plotDataLineTangent);

			_plotDataLineTangent2 = new LineSeries
			{
				Title = "Касательная к конечному линейному участку",
				Color = OxyColors.DarkOrange,
				LineStyle = LineStyle.Dash,
				MarkerType = MarkerType.Circle,
				MarkerSize = 3,
				XAxisKey = "T",
				YAxisKey = "L",
				MarkerFill = OxyColors.DarkOrange,
				TrackerFormatString = formatString
			};
			Model.Series.Add(_plotDataLineTangent2);
			// D0 is drawn as a short horizontal segment rather than a point. Its tracker shows
			// only the series title and the Y value to at most four decimals, and leaves out the
			// time.
			_plotDataPointD0 = new LineSeries
			{
				Title = "D0",
				Color = OxyColors.Red,
				LineStyle = LineStyle.Solid,
				MarkerType = MarkerType.Circle,
				MarkerSize = 1,
				XAxisKey = "T",
				YAxisKey = "L",
				MarkerFill = OxyColors.Red,
				TrackerFormatString = "{0}\n{3}: {4:0.####}",
			};
			Model.Series.Add(_plotDataPointD0);
			_plotDataPoint100 = new LineSeries
			{
				Title = " Точка пересечения касательной с прямой",
				Color = OxyColors.Yellow,
				LineStyle = LineStyle.Dash,
				MarkerType = MarkerType.Circle,
				MarkerSize = 4,
				XAxisKey = "T",
				YAxisKey = "L",
				MarkerFill = OxyColors.Yellow,
				TrackerFormatString = formatString
			};
			Model.Series.Add(_plotDataPoint100);
		}

		#endregion

		#region IPlotModelHolder impl

		/// <summary>
		/// Unlike the first chart, this method redraws the tangent, line and intersection only when
		/// their inputs are present; they are cleared first so no series from an earlier sample
		/// remains.
		/// </summary>
		public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
		{
			if (oldItemVm != null)
			{
				var vm = (SoilProbeVM) oldItemVm;
				vm.Consolidation.ConsolidationExperimentChanged -= ReconstructPlot;
				vm.Consolidation.ConsolidationSecondTangentChanged -= ReconstructTangent;
				vm.Consolidation.ConsolidationSecondLineChanged -= ReconstructLine;
				vm.Consolidation.ConsolidationSecondIntersectChanged -= ReconstructIntersect;
			}
			if (newItemVm != null)
			{
				// This is stored first because every redraw method reads DataObject through
				// NewItemVm; vm refers to the same object.
				NewItemVm = ((SoilProbeVM) newItemVm).Consolidation;
				var vm = ((SoilProbeVM) newItemVm).Consolidation;
				vm.ConsolidationExperimentChanged += ReconstructPlot;
				vm.ConsolidationSecondTangentChanged += ReconstructTangent;
				vm.ConsolidationSecondLineChanged += ReconstructLine;
				vm.ConsolidationSecondIntersectChanged += ReconstructIntersect;
				_plotDataLineTangent.Points.Clear();
				_plotDataLineTangent2.Points.Clear();
				_plotDataPoint100.Points.Clear();
				ReconstructPlot(vm.ConsolidationExperimentTable);
				// The tangent is redrawn only when its input is set, otherwise its series stays
				// cleared.
				if (vm.EpsilonSecondTangent != null)
				{
					ReconstructTangent(vm.EpsilonSecondTangent);
				}
				if (vm.EpsilonSecondConsolStart != null)
				{
					 if (vm.EpsilonSecondConsolEnd != null)
					 {
						 ReconstructLine(vm.EpsilonSecondConsolStart, vm.EpsilonSecondConsolEnd);
					 }
				}
				// The intersection is drawn only when the tangent and both line ends are set, the
				// inputs that the two lines it joins depend on.
				if (vm.EpsilonSecondTangent != null)
				{
					if (vm.EpsilonSecondConsolStart != null)
					{
						if (vm.EpsilonSecondConsolEnd != null)
						{
							ReconstructIntersect();
						}
					}
				}
			}
			
		}

		public void CleanUp(IItemViewModel itemVm)
		{
			if (itemVm is SoilProbeVM vm)
			{
				vm.Consolidation.ConsolidationExperimentChanged -= ReconstructPlot;
				vm.Consolidation.ConsolidationSecondTangentChanged -= ReconstructTangent;
			}
		}

		#endregion
		
		#region Private members

		private void ReconstructPlot(ConsolidationExperimentTableVM table)
		{
			_plotDataLineSeries1.Points.Clear();
			_plotDataPointD0.Points.Clear();
			// A null table clears the curve and the D0 marker. A non-null table draws the curve
			// even without DataObject, since only D0 needs it.
			if (table == null)
			{
				Model.InvalidatePlot(true);
				return;
			}
			foreach (var vm in table.DataCollection)
			{
				if (vm.Shrinkage != null && vm.TimeM != null)
				{
					// Zero times are dropped because the logarithmic axis cannot place them. A row
					// at 0 minutes is not drawn, while one at 0.1 minutes is.
					if (vm.TimeM != 0)
					{
						_plotDataLineSeries1.Points.Add(new DataPoint(vm.TimeM.Value, vm.Shrinkage.Value));
					}
				}
			}
			if (NewItemVm.DataObject != null)
			{
				if(NewItemVm.DataObject.ConsolLgD0.HasValue)
				{
					// D0 is a horizontal dash from 1 to 1.5 minutes at the D0 compression. For
					// example, D0 = 0.002 gives (1, 0.002) to (1.5, 0.002).
					_plotDataPointD0.Points.Add(new DataPoint(1, NewItemVm.DataObject.ConsolLgD0.Value));
					_plotDataPointD0.Points.Add(new DataPoint(1.5, NewItemVm.DataObject.ConsolLgD0.Value));
				}
			}
			Model.InvalidatePlot(true);
		}
		private void ReconstructTangent(double? pointX)
		{
			_plotDataLineTangent.Points.Clear();
			
			var exp = NewItemVm.DataObject;
			if (exp == null) return;
			// The .Value reads throw on null, so this branch depends on LogIsValid1Tangent holding
			// only when all four coordinates are set.
			if (exp.LogIsValid1Tangent)
			{
				_plotDataLineTangent.Points.Add(new DataPoint(exp.LogTangentStartX.Value, exp.LogTangentStartY.Value));
				_plotDataLineTangent.Points.Add(new DataPoint(exp.LogTangentEndX.Value, exp.LogTangentEndY.Value));
			}
			Model.InvalidatePlot(true);
		}

		private void ReconstructLine(double? pointStart, double? pointEnd)
		{
			_plotDataLineTangent2.Points.Clear();
			
			var exp = NewItemVm.DataObject;
			
			if (exp == null) return;
			// The same holds here: LogIsValid2Tangent guards the four .Value reads.
			if (exp.LogIsValid2Tangent)
			{
				_plotDataLineTangent2.Points.Add(new DataPoint(exp.LogTangent2StartX.Value, exp.LogTangent2StartY.Value));
				_plotDataLineTangent2.Points.Add(new DataPoint(exp.LogTangent2EndX.Value, exp.LogTangent2EndY.Value));
			}
			Model.InvalidatePlot(true);
		}
		
		private void ReconstructIntersect()
		{
			_plotDataPoint100.Points.Clear();
			var exp = NewItemVm.DataObject;
			if (exp == null) return;
			// CalcIntersection runs with the current D0 before the validity check, so
			// LogIsValidIntersect and the t100 values match that D0. Without D0 the flag and
			// values are read as they already stand.
			if(exp.ConsolLgD0.HasValue) exp.LogCalc.CalcIntersection(exp.ConsolLgD0.Value);
			if (exp.LogIsValidIntersect)
			{
				// The point uses the stored t100 time and compression with no conversion, unlike
				// the square root taken on the first chart.
				_plotDataPoint100.Points.Add(new DataPoint(exp.ConsolLgt100.Value, exp.ConsolLgEpsilon100.Value));
			}
			Model.InvalidatePlot(true);
		}
		#endregion
	}
}
