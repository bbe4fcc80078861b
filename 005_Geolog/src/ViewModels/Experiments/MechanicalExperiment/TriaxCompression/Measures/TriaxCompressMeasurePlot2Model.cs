/*
 * Draws the E1 curve against Ev on an OxyPlot view and overlays a dashed straight line through two
 * records the user marked. The constructor builds the axes and three series once and assigns the
 * model to the control. OnDataContextChanged then moves the MeasureChanged subscription to the new
 * view model and redraws immediately. From then on each MeasureChanged event reruns Update over
 * the view model's Measures.
 */
using System.Collections.Generic;
using System.Windows;
using Geolog.Helpers;
using Sybedor.Experiments.Mechanical.TriaxCompression.LineCreator;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Wpf;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression.Measures
{
    internal sealed class TriaxCompressMeasurePlot2Model
    {
        /// <summary>
        /// View model whose Measures feed the plot; null leaves all series empty.
        /// </summary>
        private TriaxCompressionMeasureVM _parent;
        private readonly PlotModel _plotModel = new() { IsLegendVisible = false };
        private readonly LineSeries _normalLineSeries;
        private LineSeries _straightLine;
        private LineSeries _selectedPoint;

        public TriaxCompressMeasurePlot2Model(PlotView plotControl, string xCaption, string yCaption)
        {
            // The horizontal axis has no unit, so the tracker format below is built from two null
            // units.
            var xAxis = new LinearAxis
            {
                Title = xCaption, Position = AxisPosition.Top,
                IsZoomEnabled = false, IsPanEnabled = false, MajorGridlineStyle = LineStyle.Dot, Key = "xAxis",
            };
            // Reversed vertical axis: StartPosition 1 and EndPosition 0 put larger E1 values
            // lower.
            var yAxis = new LinearAxis
            {
                Title = yCaption, Position = AxisPosition.Left, StartPosition = 1, EndPosition = 0,
                IsZoomEnabled = false, IsPanEnabled = false, MajorGridlineStyle = LineStyle.Dot, Key = "vAxis",
            };

            var tackerString = OxyPlotHelpers.Create2DTrackerFormatString(xAxis.Unit, yAxis.Unit);
            // Blue series for every record that has both Ev and E1; the other two series hold the
            // fitted line and the marked points.
            _normalLineSeries = new LineSeries
            {
                Title = @"",
                Color = OxyColors.Blue,
                XAxisKey = xAxis.Key,
                YAxisKey = yAxis.Key,
                MarkerFill = OxyColors.Blue,
                TrackerFormatString = tackerString
            };
            _straightLine = new LineSeries
            {
                Title = @"Прямая",
                Color = OxyColors.Red,
                LineStyle = LineStyle.Dash,
                XAxisKey = xAxis.Key,
                YAxisKey = yAxis.Key,
                MarkerFill = OxyColors.Red,
                TrackerFormatString = tackerString
            };
            _selectedPoint = new LineSeries
            {
                LineStyle = LineStyle.None,
                MarkerType = MarkerType.Circle,
                MarkerSize = 3,
                XAxisKey = xAxis.Key,
                YAxisKey = yAxis.Key,
                MarkerFill = OxyColors.Red,
                TrackerFormatString = tackerString
            };


            _plotModel.Axes.Add(yAxis);
            _plotModel.Axes.Add(xAxis);


            _plotModel.Series.Add(_normalLineSeries);
            _plotModel.Series.Add(_straightLine);
            _plotModel.Series.Add(_selectedPoint);

            plotControl.Model = _plotModel;
        }

        private void Update()
        {
            // Every series is emptied first, so a detached plot shows nothing and a redraw never
            // duplicates points.
            _normalLineSeries.Points.Clear();
            _straightLine.Points.Clear();
            _selectedPoint.Points.Clear();

            if (_parent is null) return;

            var xSollection = new List<double>();
            var ySollection = new List<double>();
            var ySelectedSollection = new List<double>();
            foreach (var record in _parent.Measures)
            {
                // Skipping records without Ev or E1 keeps xSollection and ySollection aligned with
                // each other and with the blue curve.
                if (record.Ev is null) continue;
                if (record.E1 is null) continue;

                _normalLineSeries.Points.Add(new DataPoint((double)record.Ev, (double)record.E1));
                xSollection.Add((double)record.Ev);
                ySollection.Add((double)record.E1);

                // Records flagged ManualKoefCross are marked, and their Ev values, not E1, go into
                // ySelectedSollection.
                if (record.ManualKoefCross == false) continue;
                ySelectedSollection.Add((double)record.Ev);
                _selectedPoint.Points.Add(new DataPoint((double)record.Ev, (double)record.E1));
            }

            // The dashed line needs exactly two marks: one, three or more draw only markers.
            // StraightLineCreator takes all plotted points with the two Ev values, and its tangent
            // ends are read only when IsValid2Tangent holds.
            if (ySelectedSollection.Count == 2)
            {
                var lineCreator = new StraightLineCreator(xSollection, ySollection);
                lineCreator.CalcStraightLine(ySelectedSollection[0], ySelectedSollection[1]);
                if (lineCreator.IsValid2Tangent)
                {
                    _straightLine.Points
                        .Add(new DataPoint(lineCreator.TangStartX!.Value, lineCreator.TangStartY!.Value));
                    _straightLine.Points
                        .Add(new DataPoint(lineCreator.TangEndX!.Value, lineCreator.TangEndY!.Value));
                }
            }

            _plotModel.InvalidatePlot(true);
        }

        /// <summary>
        /// Matches a dependency-property change handler such as DataContextChanged. Dropping the
        /// old subscription first stops the previous view model from redrawing this plot.
        /// </summary>
        public void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var oldVm = e.OldValue as TriaxCompressionMeasureVM;
            if (oldVm is not null)
                oldVm.MeasureChanged -= Update;

            var newVm = e.NewValue as TriaxCompressionMeasureVM;
            if (newVm is not null)
                newVm.MeasureChanged += Update;

            _parent = newVm;
            Update();
        }
    }
}
