/*
 * Draws the load swell chart with OxyPlot: swelling strain against load pressure as a blue line,
 * plus a red marker for the collection's Psw placed on the zero-strain line. The holder follows
 * the selected probe. CurrentItemVmChanging moves the subscription to the new probe's OnRedrawPlot
 * event and redraws at once, and CleanUp drops it. Each redraw clears both series, rescales the
 * strain axis from the data and invalidates the plot.
 */
using System;
using System.Linq;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Experiments.Swelling.Data;
using Geolog.ViewModels.Probes;
using Sybedor.Experiments.Swelling.Data;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Geolog.ViewModels.Experiments.Swelling.LoadSwell
{
    internal sealed class LoadSwellPlotModel : IPlotModelHolder
    {
        private readonly PlotModel _plotModel;
        private readonly LineSeries _lineSeries;
        private readonly LineSeries _eswoSeries;
        /// <summary>
        /// Kept as a field because each redraw resets its Minimum and Maximum.
        /// </summary>
        private readonly LinearAxis _eswLine;

        public LoadSwellPlotModel()
        {
            _plotModel = new PlotModel();
            // An AbsoluteMinimum of double.MinValue lets the axis reach negative strain; the extra
            // gridline marks zero.
            _eswLine = new LinearAxis
            {
                Title = @"ε swo",
                Unit = @"д.е.",
                Position = AxisPosition.Left,
                AbsoluteMinimum = double.MinValue,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                Key = @"eswLine",
                ExtraGridlines = new[] { 0.0 },
                ExtraGridlineColor = OxyColors.LightGray
            };
            var loadLine = new LinearAxis
            {
                Title = @"p",
                Unit = @"МПа",
                Position = AxisPosition.Bottom,
                AbsoluteMinimum = 0,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                Key = @"loadLine",
            };
            // In an OxyPlot line-series tracker format, {2} is the X value and {4} the Y value, so
            // the tooltip shows load and strain.
            const string format = "P: {2:0.## }" + MeasuresViewModel.EswString + ": {4:0.## }";
            _lineSeries = new LineSeries
            {
                Color = OxyColors.Blue,
                XAxisKey = loadLine.Key,
                YAxisKey = _eswLine.Key,
                TrackerFormatString = format
            };
            _eswoSeries = new LineSeries
            {
                Color = OxyColors.Red,
                MarkerType = MarkerType.Circle,
                MarkerSize = 4,
                MarkerFill = OxyColors.Red,
                XAxisKey = loadLine.Key,
                YAxisKey = _eswLine.Key,
                TrackerFormatString = format
            };
            _plotModel.Axes.Add(_eswLine);
            _plotModel.Axes.Add(loadLine);
            _plotModel.Series.Add(_lineSeries);
            _plotModel.Series.Add(_eswoSeries);
        }

        public PlotModel Model => _plotModel;

        /// <summary>
        /// Both items are cast to SoilProbeVM. Unhooking the old probe first keeps it from
        /// redrawing this chart later.
        /// </summary>
        public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
        {
            if (oldItemVm != null)
            {
                ((SoilProbeVM)oldItemVm).LoadSwell.OnRedrawPlot -= OnRedrawPlot;
            }

            if(newItemVm == null)
                return;
            var loadSwell = ((SoilProbeVM)newItemVm).LoadSwell;
            loadSwell.OnRedrawPlot += OnRedrawPlot;
            OnRedrawPlot(loadSwell.CollectinData);
        }

        /// <summary>
        /// The margin is 20% of the strain span divided by the point count, and the axis is
        /// stretched to include zero. Example: Eswo values 0.01, 0.05 and 0.09 give a factor of
        /// 0.08 / 3 * 0.2 ≈ 0.0053. That sets Minimum to -0.0053, since min is positive, and
        /// Maximum to 0.0953. Min and Max ignore null strains, but Count still includes them. If
        /// every strain is null, the limits stay as they were.
        /// </summary>
        private void OnRedrawPlot(MeasuresViewModel measures)
        {
            _lineSeries.Points.Clear();
            _eswoSeries.Points.Clear();
            if (measures != null)
            {
                var data = measures.CollectionData;
                if (data.Any())
                {
                    var chartMin = data.Min(m => m.Eswo);
                    var chartMax = data.Max(m => m.Eswo);
                    var factor = (chartMax - chartMin)  / data.Count * 0.2;
                    var specFactor = factor.GetValueOrDefault();
                    if (chartMin != null)
                        _eswLine.Minimum = chartMin > 0 ? -specFactor : chartMin.Value - specFactor;
                    if (chartMax != null)
                        _eswLine.Maximum = chartMax < 0 ? Math.Abs(specFactor) : chartMax.Value + specFactor;
                    // Only measures with both load and strain become points.
                    foreach (var measure in data.Where(i=>i.Eswo != null && i.P != null))
                    {
                        _lineSeries.Points.Add(new DataPoint(measure.P.Value, measure.Eswo.Value));
                    }

                    var pswo = measures.Psw;
                    // Psw is drawn at zero strain on the load axis.
                    if(pswo != null)
                        _eswoSeries.Points.Add(new DataPoint(pswo.Value, 0));
                }
            }

            // Passing true makes OxyPlot re-read the series data rather than only repaint.
            _plotModel.InvalidatePlot(true);
        }

        public void CleanUp(IItemViewModel itemVm)
        {
            if (itemVm is SoilProbeVM probeVm)
                probeVm.LoadSwell.OnRedrawPlot -= OnRedrawPlot;
        }
    }
}
