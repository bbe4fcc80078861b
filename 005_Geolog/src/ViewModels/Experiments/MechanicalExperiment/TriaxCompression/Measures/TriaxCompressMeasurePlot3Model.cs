/*
 * Draws the E1 curve against Sigma1Sigma3 on an OxyPlot view and stars the records the user
 * flagged as the destruction load. The constructor builds the axes and two series and attaches
 * them to the control. OnDataContextChanged moves the MeasureChanged subscription to the new view
 * model and redraws. Each MeasureChanged event then reruns Update on the current Measures.
 */
using System.Windows;
using Geolog.Helpers;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Wpf;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression.Measures
{
    internal sealed class TriaxCompressMeasurePlot3Model
    {
        private TriaxCompressionMeasureVM _parent;
        private readonly PlotModel _plotModel = new() { IsLegendVisible = false };
        private readonly LineSeries _normalLineSeries;
        private LineSeries _destructionPoint;

        public TriaxCompressMeasurePlot3Model(PlotView plotControl, string xCaption, string yCaption)
        {
            var xAxis = new LinearAxis
            {
                Title = xCaption, Unit = "МПа", Position = AxisPosition.Top,
                IsZoomEnabled = false, IsPanEnabled = false, MajorGridlineStyle = LineStyle.Dot, Key = "xAxis",
            };
            // StartPosition 1 and EndPosition 0 reverse this axis, so larger E1 values sit lower.
            var yAxis = new LinearAxis
            {
                Title = yCaption, Position = AxisPosition.Left, StartPosition = 1, EndPosition = 0,
                IsZoomEnabled = false, IsPanEnabled = false, MajorGridlineStyle = LineStyle.Dot, Key = "vAxis",
            };

            var tackerString = OxyPlotHelpers.Create2DTrackerFormatString(xAxis.Unit, yAxis.Unit);

            _normalLineSeries = new LineSeries
            {
                Title = @"",
                Color = OxyColors.Blue,
                XAxisKey = xAxis.Key,
                YAxisKey = yAxis.Key,
                MarkerFill = OxyColors.Blue,
                TrackerFormatString = tackerString
            };

            // No axis keys are set, so OxyPlot places these points on the model's default axes,
            // which here are the only horizontal and vertical ones.
            _destructionPoint = new LineSeries
            {
                Title = @"Разрушение",
                MarkerSize = 5,
                MarkerStroke = OxyColors.Red,
                MarkerType = MarkerType.Star,
                TrackerFormatString = tackerString
            };


            _plotModel.Axes.Add(yAxis);
            _plotModel.Axes.Add(xAxis);
            
            _plotModel.Series.Add(_normalLineSeries);
            _plotModel.Series.Add(_destructionPoint);

            plotControl.Model = _plotModel;
        }

        /// <summary>
        /// Both series are cleared before the null check, so a detached plot is empty.
        /// </summary>
        private void Update()
        {
            _normalLineSeries.Points.Clear();
            _destructionPoint.Points.Clear();
            if (_parent is null)
                return;

            foreach (var record in _parent.Measures)
            {
                // Records missing Sigma1Sigma3 or E1 stay off the curve and cannot be starred.
                if (record.Sigma1Sigma3 is null) continue;
                if (record.E1 is null) continue;

                _normalLineSeries.Points.Add(new DataPoint((double)record.Sigma1Sigma3, (double)record.E1));
                // Each record flagged ManualDestroyLoad gets a star at its own point, so several
                // flagged records give several stars.
                if (record.ManualDestroyLoad == false) continue;
                _destructionPoint.Points.Add(new DataPoint((double)record.Sigma1Sigma3, (double)record.E1));
                _destructionPoint.Points.Add(new DataPoint((double)record.Sigma1Sigma3, (double)record.E1));
            }

            _plotModel.InvalidatePlot(true);
        }

        /// <summary>
        /// Unsubscribes the previous view model before subscribing the new one, so only the current
        /// data context triggers redraws, then redraws at once.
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
