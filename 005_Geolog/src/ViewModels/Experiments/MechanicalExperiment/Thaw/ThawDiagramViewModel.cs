/*
 * Draws relative compression against load for the thaw experiment of the currently selected soil
 * probe. A red series shows each measured point that has a compression, and a blue straight line
 * runs from Ath at zero load to M·maxLoad + Ath. When the selection changes, CurrentItemVmChanging
 * moves the PlotChanged subscription from the old experiment to the new one and redraws. CleanUp
 * detaches it. Both axes start at zero, cannot be zoomed or panned, and get their maxima from the
 * data on every redraw.
 */
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Sybedor.Experiments.Mechanical.Thaw;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Thaw
{
    public sealed class ThawDiagramViewModel : IPlotModelHolder
    {
        public ThawDiagramViewModel()
        {
            _model = new PlotModel { LegendPosition = LegendPosition.BottomCenter, LegendPlacement = LegendPlacement.Outside };

            _pressureAxis = new LinearAxis
                                {
                                    Title = "p",
                                    Unit = "МПа",
                                    Position = AxisPosition.Bottom,
                                    Minimum = 0,
                                    IsZoomEnabled = false,
                                    IsPanEnabled = false,
                                    MajorGridlineStyle = LineStyle.Solid,
                                };
            _relCompressionAxis = new LinearAxis()
                                    {
                                        Title = "ε",
                                        Unit = "д.е",
                                        Position = AxisPosition.Left,
                                        Minimum = 0,
                                        IsZoomEnabled = false,
                                        IsPanEnabled = false,
                                        MajorGridlineStyle = LineStyle.Solid,
                                    };

            Model.Axes.Add(_pressureAxis);
            Model.Axes.Add(_relCompressionAxis);

            var format = OxyPlotHelpers.Create2DTrackerFormatString(
                _pressureAxis.Unit, _relCompressionAxis.Unit);

            var myColor = OxyColors.Red;

            _relCompression = new LineSeries
                                {
                                    Color = myColor,
                                    MarkerType = MarkerType.Circle,
                                    MarkerSize = 4,
                                    MarkerFill = myColor,
                                    TrackerFormatString = format,
                                };

            Model.Series.Add(_relCompression);

            _relCompressionAverage = new LineSeries
                                    {
                                        Color = OxyColors.Blue,
                                        TrackerFormatString = format,
                                    };

            Model.Series.Add(_relCompressionAverage);
        }

        private void OnRefreshPlot()
        {
            // Redraws whichever experiment is current when that experiment raises PlotChanged.
            Redraw(_currentExperimentVM);
        }

        private void Redraw(ThawExperimentVM experiment)
        {
            _relCompression.Points.Clear();
            _relCompressionAverage.Points.Clear();
            // Manual experiments and experiments without measurements show an empty plot, but the
            // plot is still invalidated so that old points disappear.
            if (experiment == null || experiment.IsManual || experiment.Measurements == null)
            {
                Model.InvalidatePlot(true);
                return;
            }

            // Despite its name, minCompression keeps the largest compression seen; double.MinValue
            // marks that nothing was seen yet.
            var minCompression = double.MinValue;
            var maxLoad = double.MinValue;

            foreach (var measurement in experiment.Measurements)
            {
                var compression = measurement.RelativeCompression;
                // Points without a compression are skipped, so they do not count toward the axis
                // maxima or toward the two-point minimum below.
                if (!compression.HasValue) continue;

                var load = measurement.Load;
                _relCompression.Points.Add(new DataPoint(load, compression.Value));

                if (load > maxLoad) maxLoad = load;
                if (compression > minCompression) minCompression = compression.Value;
            }

            // With points (0.1, 0.02) and (0.3, 0.05) the axes end at ε 0.05 and p 0.3; with no
            // usable points both maxima fall back to 0.
            _relCompressionAxis.Maximum = minCompression > double.MinValue ? minCompression : 0;
            _pressureAxis.Maximum = maxLoad > double.MinValue ? maxLoad : 0;

            // The straight line needs at least two plotted points and both coefficients. Example:
            // M 0.1, Ath 0.01 and maxLoad 0.3 give an end point of 0.1·0.3 + 0.01 = 0.04.
            if (_relCompression.Points.Count >= 2 && experiment.M != null && experiment.Ath != null)
            {
                _relCompressionAverage.Points.Add(new DataPoint(0, experiment.Ath.Value));
                var m = experiment.M.Value * maxLoad + experiment.Ath.Value;
                _relCompressionAverage.Points.Add(new DataPoint(maxLoad, m));
                // Raises the ε axis when the line ends above every measured point, so the line is
                // not cut off.
                if (m > _relCompressionAxis.Maximum) _relCompressionAxis.Maximum = m;
            }

            Model.InvalidatePlot(true);
        }

        public PlotModel Model { get { return _model; } }


        public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
        {
            // Both items are cast to SoilProbeVM; any other item type makes the cast throw.
            if (oldItemVm != null)
            {
                ((Probes.SoilProbeVM)oldItemVm).ThawExperiment.PlotChanged -= OnRefreshPlot;
            }
            if (newItemVm == null) return;

            _currentExperimentVM = ((Probes.SoilProbeVM)newItemVm).ThawExperiment;
            _currentExperimentVM.PlotChanged += OnRefreshPlot;
            Redraw(_currentExperimentVM);
        }

        private ThawExperimentVM _currentExperimentVM = null;

        /// <summary>
        /// The argument is not used; the method detaches whatever experiment is current.
        /// </summary>
        public void CleanUp(IItemViewModel itemVm)
        {
            if (_currentExperimentVM != null)
            {
                _currentExperimentVM.PlotChanged -= OnRefreshPlot;
                _currentExperimentVM = null;
            }
        }

        private readonly PlotModel _model;
        private readonly LinearAxis _pressureAxis;
        private readonly LinearAxis _relCompressionAxis;
        private readonly LineSeries _relCompression;
        private readonly LineSeries _relCompressionAverage;
    }
}
