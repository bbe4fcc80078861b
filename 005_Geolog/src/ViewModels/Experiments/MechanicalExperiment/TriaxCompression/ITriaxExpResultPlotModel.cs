/*
 * Builds two OxyPlot charts on WPF PlotView controls for a TriaxCompression experiment. Each chart
 * unsubscribes from ExpChanged on the old DataContext view model, subscribes on the new one, and
 * rebuilds every series on each change. The first chart draws E1 against Sigma1Sigma3 for each
 * PressAllRound stage, on a top x axis and a flipped vertical axis, and adds markers where
 * ManualDestroyLoad is set. The second draws each stage's CircleMoraPoints, solid for ordinary
 * points and dashed for strain points, plus lines built from C and Fi and from CStrain and
 * FiStrain.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Common.Utils;
using Geolog.Helpers;
using Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression.Measures;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using PlotView = OxyPlot.Wpf.PlotView;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression
{
    internal sealed class TriaxCompressExpResultPlotModel1
    {
        #region PlotControl
        public PlotView PlotControl { get; }
        #endregion PlotControl

        /// <summary>
        /// One model is kept for the control's whole life; Update only replaces its series.
        /// </summary>
        readonly PlotModel _plotModel = new PlotModel();
        readonly LinearAxis _xAxis;
        readonly LinearAxis _vAxis;
        private ITriaxCompressionExperimentVM _parent;

        /// <summary>
        /// Colors are picked by stage index: the first stage is Aqua and the third is Blue.
        /// </summary>
        readonly OxyColor[] _colors = {
            OxyColors.Aqua, OxyColors.DarkGreen, OxyColors.Blue, OxyColors.Brown, OxyColors.Orange
        };
        
        public TriaxCompressExpResultPlotModel1(PlotView plotControl, string xCaption, string yCaption)
        {
            PlotControl = plotControl;        
            _xAxis = new LinearAxis
            {
                Title = xCaption,
                Unit = "МПа",
                Position = AxisPosition.Top,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                MajorGridlineStyle = LineStyle.Dot,
                Key = "xAxis"
            };

            // StartPosition 1 and EndPosition 0 reverse the axis, so larger values are drawn
            // lower.
            _vAxis = new LinearAxis
            {
                Title = yCaption,
                Position = AxisPosition.Left,
                StartPosition = 1, 
                EndPosition = 0,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                MajorGridlineStyle = LineStyle.Dot,
                Key = "vAxis"
            };

            // Series are matched to these axes through the xAxis and vAxis keys.
            _plotModel.Axes.Add(_vAxis);
            _plotModel.Axes.Add(_xAxis);
            _plotModel.LegendPlacement = LegendPlacement.Outside;
            _plotModel.LegendPosition = LegendPosition.BottomCenter;
            _plotModel.LegendOrientation = LegendOrientation.Horizontal;
            _plotModel.IsLegendVisible = true;
            // The model is assigned once here, so later Update calls only need InvalidatePlot to
            // redraw.
            plotControl.Model = _plotModel;   
        }

        private void Update()
        {
            // Series are cleared before the null check, so detaching the view model leaves an
            // empty plot.
            _plotModel.Series.Clear();
            if (_parent == null)
                return;
            for (int j = 0; j < _parent.Measures.Count; j++)
            {
                string format = OxyPlotHelpers.Create2DTrackerFormatString(_xAxis.Unit, _vAxis.Unit);
                // The title shows the stage's PressAllRound in МПа. Only this series has a title,
                // so the marker series stays out of the legend.
                var newLine = new LineSeries()
                {
                    Title = string.Format("{0} МПа", _parent.Measures[j].PressAllRound.ToString()),
                    Color = _colors[j],
                    XAxisKey = _xAxis.Key,
                    YAxisKey = _vAxis.Key,
                    TrackerFormatString = format
                };

                var newPoints = new LineSeries()
                {
                    MarkerSize = 5,
                    MarkerStroke = OxyColors.Red,
                    MarkerType = MarkerType.Plus,
                    TrackerFormatString = format
                };

                // A measure contributes a point only when it is non-null and has both Sigma1Sigma3
                // and E1. Skipped rows are bridged by the line: if rows 0 and 2 are plotted and
                // row 1 lacks E1, one segment joins row 0 to row 2.
                for (int i = 0; i < _parent.Measures[j].Measures.Count; i++)
                {
                    if (_parent.Measures[j].Measures[i] != null)
                    {
                        if (_parent.Measures[j].Measures[i].Sigma1Sigma3.HasValue)
                        {
                            if (_parent.Measures[j].Measures[i].E1.HasValue)
                            {
                                newLine.Points.Add(new DataPoint(_parent.Measures[j].Measures[i].Sigma1Sigma3.Value, _parent.Measures[j].Measures[i].E1.Value));

                                // Rows with ManualDestroyLoad also get a red plus marker at the
                                // same coordinates.
                                if (_parent.Measures[j].Measures[i].ManualDestroyLoad)
                                {
                                    newPoints.Points.Add(new DataPoint(_parent.Measures[j].Measures[i].Sigma1Sigma3.Value, _parent.Measures[j].Measures[i].E1.Value));
                                    newPoints.Points.Add(new DataPoint(_parent.Measures[j].Measures[i].Sigma1Sigma3.Value, _parent.Measures[j].Measures[i].E1.Value));
                                }
                            }
                        }
                    }
                }
                _plotModel.Series.Add(newLine);
                _plotModel.Series.Add(newPoints);
            }
            // Passing true makes OxyPlot update the series data before redrawing.
            _plotModel.InvalidatePlot(true);
        }

        #region DataContextChanged
        /// <summary>
        /// Moving the subscription from the old context to the new one leaves only the current view
        /// model driving redraws. A null context just clears _parent, and Update then empties the
        /// plot.
        /// </summary>
        public void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is ITriaxCompressionExperimentVM oldViewModel)
            {
                oldViewModel.ExpChanged -= Update;                
            }
            var newViewModel = e.NewValue as ITriaxCompressionExperimentVM;
            if (newViewModel != null)
            {
                newViewModel.ExpChanged += Update;                                
            }
            _parent = newViewModel;
            Update();
        }        
        #endregion DataContextChanged
    }

    internal sealed class TriaxCompressExpResultPlotModel2
    {
        readonly PlotModel _plotModel;
        LinearAxis xAxis;
        LinearAxis yAxis;
        private ITriaxCompressionExperimentVM _parent;
        
        /// <summary>
        /// These are static, so each new instance overwrites the captions for all instances.
        /// </summary>
        private static string XCaption { get; set; }
        private static string YCaption { get; set; }

        public TriaxCompressExpResultPlotModel2(PlotView plotControl, string xCaption, string yCaption)
        {
            _plotModel = new PlotModel()
            {               
                IsLegendVisible = false
            };

            // Both axes have a fixed minimum of zero, so values below zero fall outside the plot.
            xAxis = new LinearAxis
            {
                Title = xCaption,
                Unit = "МПа",
                Position = AxisPosition.Top,
                Minimum = 0,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                MajorGridlineStyle = LineStyle.Dot,
                Key = "xAxis"
            };

            yAxis = new LinearAxis
            {
                Title = yCaption,
                Unit = "МПа",
                Position = AxisPosition.Left,
                Minimum = 0,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                MajorGridlineStyle = LineStyle.Dot,
                Key = "vAxis"
            };

            XCaption = xCaption; YCaption = yCaption;            
            _plotModel.Axes.Add(xAxis);
            _plotModel.Axes.Add(yAxis);
            plotControl.Model = _plotModel;
        }

        private void Update()
        {
            // Unlike the first plot, this returns before clearing, so the last drawn series stay
            // when the view model is detached.
            if (_parent == null)
                return;
            _plotModel.Series.Clear();
            for (int i = 0; i < _parent.Measures.Count; i++)
            {
                // A stage without circle points adds no series, but the color still follows the
                // stage index i.
                List<Point2D> points = _parent.Measures[i].CircleMoraPoints;
                if (points != null)
                {
                    string format = OxyPlotHelpers.Create2DTrackerFormatString(xAxis.Unit, yAxis.Unit);
                    OxyColor[] colors = {
                                  OxyColors.Aqua, OxyColors.DarkGreen, OxyColors.Blue, OxyColors.Brown, OxyColors.Orange
                                    };
                    var newLine = new LineSeries()
                    {
                        Color = colors[i],
                        MarkerType = MarkerType.None,
                        MarkerFill = OxyColors.Transparent,
                        MarkerStroke = OxyColors.Red,
                        MarkerSize = 5,
                        MarkerStrokeThickness = 3,
                        TrackerFormatString = format
                    };
                    foreach (Point2D point in points)
                    {
                        newLine.Points.Add(new DataPoint(point.X, point.Y));
                    }
                    _plotModel.Series.Add(newLine);
                    
                    // Strain circle points are drawn only when the stage also has ordinary circle
                    // points. They use the same color with a long dash.
                    List<Point2D> strainPoints = _parent.Measures[i].CircleMoraPointsStrain;
                    if (strainPoints != null)
                    {
                        var newStrainLine = new LineSeries()
                        {
                            Color = colors[i],
                            MarkerType = MarkerType.None,
                            LineStyle = LineStyle.LongDash,
                            MarkerFill = OxyColors.Transparent,
                            MarkerStroke = OxyColors.Red,
                            MarkerSize = 5,
                            MarkerStrokeThickness = 3,
                            TrackerFormatString = format
                        };
                        foreach (Point2D point in strainPoints)
                        {
                            newStrainLine.Points.Add(new DataPoint(point.X, point.Y));
                        }
                        _plotModel.Series.Add(newStrainLine);
                    }
                }
            }
            
            // Each call returns null when its C or Fi value is null, and that line is then
            // skipped.
            var line = CreateStreightLine(_parent.C, _parent.Fi);
            var lineStrain = CreateStreightLine(_parent.CStrain, _parent.FiStrain, true);
            
            if (line != null)
            {
                foreach (LineSeries linePart in line)
                {
                    _plotModel.Series.Add(linePart);
                }
            }
            if (lineStrain != null)
            {
                foreach (LineSeries linePart in lineStrain)
                {
                    _plotModel.Series.Add(linePart);
                }
            }

            _plotModel.InvalidatePlot(true);
        }
        /// <summary>
        /// Returns two series, the visible one first. The visible series runs from (0, c) through
        /// one point per measure that has a DestroyLoadFlagSigma1 value. The second has no line
        /// style and zero marker size, and holds (0, sigma1) for the same measures. For measures at
        /// 2 and 4, the visible points are (0, c), (2, trend at 2) and (4, trend at 4), and the
        /// hidden points are (0, 2) and (0, 4).
        /// </summary>
        private List<LineSeries> CreateStreightLine(double? c, double? fi, bool isStrain = false)
        {
            if (c == null || fi == null)
                return null;

            string format = OxyPlotHelpers.Create2DTrackerFormatString(xAxis.Unit, yAxis.Unit);
            var lineNegative = new LineSeries()
            {
                MarkerType = MarkerType.None,
                LineStyle = LineStyle.None,
                MarkerFill = OxyColors.Transparent,
                MarkerStroke = OxyColors.Red,
                MarkerSize = 0,
                MarkerStrokeThickness = 0,
                TrackerFormatString = format
            };
            var linePositive = new LineSeries()
            {
                MarkerType = MarkerType.None,
                LineStyle = isStrain ? LineStyle.LongDash : LineStyle.Solid,
                MarkerFill = OxyColors.Transparent,
                MarkerStroke = OxyColors.Red,
                MarkerSize = 5,
                MarkerStrokeThickness = 3,
                TrackerFormatString = format
            };
            
            // Points are added in measure order and are not sorted by x.
            linePositive.Points.Add(new DataPoint(0, c.Value));

            // The trend takes the tangent of fi in degrees as its first argument and c as its
            // second, and Predict gives the y value at each sigma1.
            var trend = new Trend(MathUtils.TanInDegree(fi.Value), c.Value);
            foreach (TriaxCompressionMeasureVM measure in _parent.Measures)
            {
                // Null measures and measures without a DestroyLoadFlagSigma1 value add no points
                // to either series.
                if (measure?.DestroyLoadFlagSigma1 != null)
                {
                    linePositive.Points.Add(new DataPoint(measure.DestroyLoadFlagSigma1.Value,
                        trend.Predict(measure.DestroyLoadFlagSigma1.Value)));
                    lineNegative.Points.Add(new DataPoint(0, measure.DestroyLoadFlagSigma1.Value));
                }
            }
            return new List<LineSeries>(2) { linePositive, lineNegative };
        }

        #region DataContextChanged
        /// <summary>
        /// Uses the same rebinding as the first plot: the old view model is unhooked, the new one
        /// is hooked, and Update runs at once.
        /// </summary>
        public void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is ITriaxCompressionExperimentVM oldViewModel)
            {
                oldViewModel.ExpChanged -= Update;
            }
            var newViewModel = e.NewValue as ITriaxCompressionExperimentVM;
            if (newViewModel != null)
            {
                newViewModel.ExpChanged += Update;
            }

            _parent = newViewModel;
            Update();
        }
        #endregion DataContextChanged
    }
}
