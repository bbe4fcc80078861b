/*
 * Draws the E1 curve against Sigma1 on an OxyPlot view and overlays a dashed straight line built
 * from two points the user marked. The constructor builds the axes and three series once and
 * attaches the model to the given control. OnDataContextChanged moves the MeasureChanged
 * subscription to the new view model and redraws. After that, each MeasureChanged event rebuilds
 * every series from the view model's Measures through Update.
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
    internal sealed class TriaxCompressMeasurePlot1Model
    {
        /// <summary>
        /// Source of the Measures; while it is null the plot stays empty.
        /// </summary>
        private TriaxCompressionMeasureVM _parent;
        private readonly PlotModel _plotModel = new() { IsLegendVisible = false };
        private readonly LineSeries _normalLineSeries;
        private LineSeries _straightLine;
        private LineSeries _selectedPoint;

        public TriaxCompressMeasurePlot1Model(PlotView plotControl, string xCaption, string yCaption)
        {
            var xAxis = new LinearAxis
            {
                Title = xCaption, Unit = "МПа", Position = AxisPosition.Top,
                IsZoomEnabled = false, IsPanEnabled = false, MajorGridlineStyle = LineStyle.Dot, Key = "xAxis",
            };
            // StartPosition 1 and EndPosition 0 reverse the vertical axis, so larger E1 values are
            // drawn lower.
            var yAxis = new LinearAxis
            {
                Title = yCaption, Position = AxisPosition.Left, StartPosition = 1, EndPosition = 0,
                IsZoomEnabled = false, IsPanEnabled = false, MajorGridlineStyle = LineStyle.Dot, Key = "vAxis",
            };

            var tackerString = OxyPlotHelpers.Create2DTrackerFormatString(xAxis.Unit, yAxis.Unit);

            // All three series use these axis keys. The blue series is the full curve, the red
            // dashed one is the fitted line, and the unlinked circles mark the chosen points.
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

        /// <summary>
        /// Clearing comes before the null check, so detaching the view model leaves an empty plot
        /// instead of stale points.
        /// </summary>
        private void Update()
        {
            _normalLineSeries.Points.Clear();
            _straightLine.Points.Clear();
            _selectedPoint.Points.Clear();
            if (_parent is null) return;

            var xSollection = new List<double>();
            var ySollection = new List<double>();
            var ySelectedSollection = new List<double>();
            foreach (var record in _parent.Measures)
            {
                // Records missing either value are skipped, so xSollection and ySollection stay
                // paired index by index and match the blue curve.
                if (record.Sigma1 is null) continue;
                if (record.E1 is null) continue;

                _normalLineSeries.Points.Add(new DataPoint((double)record.Sigma1, (double)record.E1));
                xSollection.Add((double)record.Sigma1);
                ySollection.Add((double)record.E1);
                // Records flagged ManualE get a marker, and ySelectedSollection collects their
                // Sigma1 values, not E1.
                if (record.ManualE == false) continue;
                {
                    ySelectedSollection.Add((double)record.Sigma1);
                    _selectedPoint.Points.Add(new DataPoint((double)record.Sigma1, (double)record.E1));
                }
            }

            // A line is drawn only for exactly two marked points; one mark, or three or more,
            // shows markers alone. StraightLineCreator gets all plotted points plus the two Sigma1
            // values, and its tangent end points are used only when it reports IsValid2Tangent.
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
        /// Has the signature of a dependency-property change handler such as DataContextChanged.
        /// Unsubscribing the old view model first stops it from triggering redraws of this plot
        /// with data no longer shown.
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
