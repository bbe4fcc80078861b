/*
 * Builds one OxyPlot model of a stamp test's settlement against pressure and keeps it in step with
 * whichever StampVM is current. On each switch of the current item, CurrentItemVmChanging moves
 * the OnPlotRefresh subscription from the old test to the new one and redraws at once. CleanUp
 * drops the subscription when a view model goes away. Each redraw refills four series: the
 * measured points sorted by pressure, plus a dashed two-point trend line over the included
 * pressures, for both natural and wet measurements.
 */
using System;
using System.Linq;
using Common.Utils;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Geolog.ViewModels.Stamp
{
    /// <summary>
    /// Plots the settlement of a stamp test against the pressure, natural (blue) and wet (red)
    /// measurements with their regression lines.
    /// </summary>
    internal sealed class StampMeasurePlotModel : IPlotModelHolder
    {
        private readonly PlotModel _plotModel;
        private readonly LineSeries _naturalSeries;
        private readonly LineSeries _wetSeries;
        private readonly LineSeries _naturalTrendSeries;
        private readonly LineSeries _wetTrendSeries;

        public StampMeasurePlotModel()
        {
            _plotModel = new PlotModel { IsLegendVisible = false };
            var pressureAxis = new LinearAxis
            {
                Title = "Давление P",
                Unit = "МПа",
                Position = AxisPosition.Top,
                Minimum = 0,
                MajorGridlineStyle = LineStyle.Dot
            };
            // StartPosition 1 and EndPosition 0 flip the settlement axis, so zero is at the top,
            // under the pressure axis, and larger settlement runs downward.
            var shiftAxis = new LinearAxis
            {
                Title = "Осадка S",
                Unit = "мм",
                Position = AxisPosition.Left,
                Minimum = 0,
                StartPosition = 1.0,
                EndPosition = 0.0,
                MajorGridlineStyle = LineStyle.Dot
            };
            _plotModel.Axes.Add(pressureAxis);
            _plotModel.Axes.Add(shiftAxis);

            var trackFormat = OxyPlotHelpers.Create2DTrackerFormatString(pressureAxis.Unit, shiftAxis.Unit);
            _naturalSeries = new LineSeries { Color = OxyColors.Blue, MarkerType = MarkerType.Circle, TrackerFormatString = trackFormat };
            _wetSeries = new LineSeries { Color = OxyColors.Red, MarkerType = MarkerType.Square, TrackerFormatString = trackFormat };
            _naturalTrendSeries = new LineSeries { Color = OxyColors.Blue, LineStyle = LineStyle.Dash };
            _wetTrendSeries = new LineSeries { Color = OxyColors.Red, LineStyle = LineStyle.Dash };
            _plotModel.Series.Add(_naturalSeries);
            _plotModel.Series.Add(_wetSeries);
            _plotModel.Series.Add(_naturalTrendSeries);
            _plotModel.Series.Add(_wetTrendSeries);
        }

        public PlotModel Model => _plotModel;

        public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
        {
            if (oldItemVm is StampVM oldVm)
                oldVm.OnPlotRefresh -= Refresh;

            var newVm = newItemVm as StampVM;
            // With no stamp test current, Refresh(null) clears all four series so the previous
            // test's curves do not stay on screen.
            if (newVm == null)
            {
                Refresh(null);
                return;
            }
            newVm.OnPlotRefresh += Refresh;
            // Draws the new test straight away instead of waiting for its first OnPlotRefresh.
            Refresh(Tuple.Create(newVm.NaturalMeasurements, newVm.WetMeasurements,
                newVm.DataObject.NaturalMeasurementsRegression, newVm.DataObject.WetMeasurementsRegression));
        }

        public void CleanUp(IItemViewModel itemVm)
        {
            if (itemVm is StampVM vm)
                vm.OnPlotRefresh -= Refresh;
        }

        private void Refresh(Tuple<StampMeasureCollectionVM, StampMeasureCollectionVM, Trend, Trend> data)
        {
            // A null tuple passes null measures to both Fill calls, which then only clear their
            // series.
            Fill(_naturalSeries, _naturalTrendSeries, data?.Item1, data?.Item3);
            Fill(_wetSeries, _wetTrendSeries, data?.Item2, data?.Item4);
            // Passing true makes OxyPlot take up the changed point data, not merely repaint.
            _plotModel.InvalidatePlot(true);
        }

        private static void Fill(LineSeries series, LineSeries trendSeries, StampMeasureCollectionVM measures, Trend trend)
        {
            series.Points.Clear();
            trendSeries.Points.Clear();
            if (measures == null)
                return;
            // Sorting by pressure makes the line join the points in pressure order, whatever the
            // order of the table.
            foreach (var measure in measures.OrderBy(m => m.Pressure))
                series.Points.Add(new DataPoint(measure.Pressure, measure.Shift));

            // Only measurements included in calculations bound the trend line; excluded ones are
            // still plotted as points above.
            var included = measures.Where(m => m.IsIncludedInCalculations).Select(m => m.Pressure).ToArray();
            // Needs at least two included pressures; for example 0.1, 0.2 and 0.3 MPa give a
            // segment from P = 0.1 to P = 0.3.
            if (trend == null || included.Length < 2)
                return;
            // Each end's settlement is trend.Predict at that pressure.
            trendSeries.Points.Add(new DataPoint(included.Min(), trend.Predict(included.Min())));
            trendSeries.Points.Add(new DataPoint(included.Max(), trend.Predict(included.Max())));
        }
    }
}
