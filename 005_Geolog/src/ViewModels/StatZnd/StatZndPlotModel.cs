/*
 * Draws a static sounding chart: sleeve friction f and cone resistance q against depth, with
 * geological layers shown as annotations. CurrentItemVmChanging subscribes RedrawPlot to the
 * selected point's RefreshPlot event and draws that point at once. RedrawPlot refills both series,
 * rescales the three axes and stores the layers, which RedrawLayers and the IGE colour message
 * handler reuse later. ClearPlot empties the chart when no point is selected, and CleanUp drops
 * the messenger registration and the event subscription.
 */
namespace Geolog.ViewModels.StatZnd
{
    using AdditionalControls;
    using BaseCode;
    using Common;
    using global::Common.Utils;
    using Geolog.Helpers;
    using Geolog.Helpers.Messages;
    using Holes.Layers;
    using Measurements;
    using Points;
    using OxyPlot;
    using OxyPlot.Axes;
    using OxyPlot.Series;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GalaSoft.MvvmLight.Messaging;

    internal sealed class StatZndPlotModel : IPlotModelHolder
    {
        private static readonly OxyColor FrontSeriesColor = OxyColors.Red;
        private static readonly OxyColor SideSeriesColor = OxyColors.Blue;
        private readonly LinearAxis _depthAxis;
        private readonly LinearAxis _frontAxis;
        private readonly LinearAxis _sideAxis;
        private readonly GeoLayersPlotModelHolder _geoLayersPlotModelHolder;

        /// <summary>
        /// Fallback maxima used when the data gives a zero maximum; 300 kPa against 30 MPa already
        /// keeps the 10:1 axis ratio.
        /// </summary>
        private const double DefaultSideMax = 300;
        private const double DefaultFrontMax = 30;
        private const double DefaultDepthMax = 1;
        /// <summary>
        /// The f axis maximum is kept at ten times the q axis maximum so the two curves share one
        /// visual scale.
        /// </summary>
        private const double FrontToSideAxesRatio = 10;
        /// <summary>
        /// 1.01 adds 1% headroom above the largest value; 0.01 moves the minimum 1% below zero when
        /// a reading is zero.
        /// </summary>
        private const double RightPlotMargin = 1.01;
        private const double LeftPlotMargin = 0.01;

        private readonly LineSeries _sideSeries;
        private readonly LineSeries _frontSeries;
        /// <summary>
        /// Layers of the point last drawn; null after ClearPlot, and read by RedrawLayers.
        /// </summary>
        private GeoLayerCollectionVM _layers;
        /// <summary>
        /// Модель графика "Полевое испытание грунтов статическим зондированием"
        /// </summary>
        private readonly PlotModel _plotModel;

        private void IgeColorChanged(IgeColorChangedMessage msg)
        {
            // The message content is not read; the stored layers are redrawn so their new colours
            // appear.
            RedrawLayers();
            _plotModel.InvalidatePlot(true);
        }

        private void RedrawLayers()
        {
            _geoLayersPlotModelHolder.RedrawLayers(_plotModel.Annotations, _layers);
        }

        private void RedrawPlot(IReadOnlyCollection<StatZndMeasurementVM> measures,
            GeoLayerCollectionVM layers)
        {
            _sideSeries.Points.Clear();
            _frontSeries.Points.Clear();
            double maxSide = 0;
            double maxFront = 0;
            // Depth starts at the deepest layer, or 1 m with no layers, and grows below to the
            // deepest measurement, so the axis covers both.
            double maxDepth = layers != null && layers.LayersCollectionModel.Any()
                ? layers.LayersCollectionModel.Max(l => l.Depth)
                : DefaultDepthMax;
            // Starts at double.MaxValue so an empty measurement list never counts as touching
            // zero.
            double minFrontOrSide = double.MaxValue; 
            if (measures.Any())
            {
                foreach (StatZndMeasurementVM sm in measures)
                {
                    if (sm.Side > maxSide)
                    {
                        maxSide = sm.Side;
                    }
                    if (sm.Front > maxFront)
                    {
                        maxFront = sm.Front;
                    }
                    if (sm.Depth > maxDepth)
                    {
                        maxDepth = sm.Depth;
                    }
                    double minFrontOrSideOfTheMeasure = Math.Min(sm.Front, sm.Side);
                    if (minFrontOrSide> minFrontOrSideOfTheMeasure)
                    {
                        minFrontOrSide = minFrontOrSideOfTheMeasure;
                    }
                    _sideSeries.Points.Add(new DataPoint(sm.Side, sm.Depth));
                    _frontSeries.Points.Add(new DataPoint(sm.Front, sm.Depth));
                }
                // Whichever maximum falls short of the 10:1 ratio is raised. E.g. side 200, front
                // 25: 20 < 25, so side becomes 250; side 400, front 25: 40 ≥ 25, so front becomes
                // 40.
                if (maxSide/FrontToSideAxesRatio < maxFront)
                {
                    maxSide = maxFront * FrontToSideAxesRatio;
                }
                else
                {
                    maxFront = maxSide/FrontToSideAxesRatio;
                }
            }

            // Maxima get 1% headroom, e.g. 250 gives 252.5; with no measurements both maxima stay
            // 0 and the defaults apply.
            _sideAxis.Maximum = MathUtils.IsZero(maxSide) ? DefaultSideMax : maxSide*RightPlotMargin;
            _frontAxis.Maximum = MathUtils.IsZero(maxFront) ? DefaultFrontMax : maxFront*RightPlotMargin;
            // If any reading is zero, both value axes start 1% below zero, e.g. -2.5 for a side
            // maximum of 250, so zero points are not drawn on the plot border.
            _sideAxis.Minimum = MathUtils.IsZero(minFrontOrSide) ? -LeftPlotMargin * maxSide : 0;
            _frontAxis.Minimum = MathUtils.IsZero(minFrontOrSide) ? -LeftPlotMargin * maxFront : 0;
            _depthAxis.Maximum = MathUtils.IsZero(maxDepth) ? DefaultDepthMax : maxDepth;
            // Stored before RedrawLayers because both it and IgeColorChanged draw from this field.
            _layers = layers;
            RedrawLayers();
            // Passing true makes OxyPlot re-read the series points just replaced.
            _plotModel.InvalidatePlot(true);
        }

        private void ClearPlot()
        {
            _layers = null;
            _sideSeries.Points.Clear();
            _frontSeries.Points.Clear();
            // Layer annotations are removed directly, since with _layers null nothing would redraw
            // them.
            _plotModel.Annotations.Clear();
            _depthAxis.Maximum = DefaultDepthMax;
            _sideAxis.Maximum = DefaultSideMax;
            _frontAxis.Maximum = DefaultFrontMax;
            _plotModel.InvalidatePlot(true);
        }

        public StatZndPlotModel()
        {
            // StartPosition 1 and EndPosition 0 reverse the axis so depth grows downward; its
            // maximum of 0 holds until the first redraw or clear.
            _depthAxis = new LinearAxis
            {
                Title = "Глубина",
                Unit = "м",
                Position = AxisPosition.Left,
                Minimum = 0,
                Maximum = 0,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                MajorGridlineStyle = LineStyle.Dot,
                StartPosition = 1,
                EndPosition = 0,
                Key = "depthAxis"
            };
            _frontAxis = new LinearAxis
            {
                Title = "q",
                Unit = "МПа",
                Position = AxisPosition.Top,
                StartPosition = 0,
                EndPosition = 1,
                Minimum = 0,
                Maximum = DefaultFrontMax,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                MajorGridlineStyle = LineStyle.Dot,
                Key = "qAxis",
                TitleColor = FrontSeriesColor
            };
            _sideAxis = new LinearAxis
            {
                Title = "f",
                Unit = "кПа",
                Position = AxisPosition.Bottom,
                StartPosition = 0,
                EndPosition = 1,
                Minimum = 0,
                Maximum = DefaultSideMax,
                MajorGridlineStyle = LineStyle.Dot,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                Key = "fAxis",
                TitleColor = SideSeriesColor
            };
            _plotModel = new PlotModel {IsLegendVisible = false};
            // Series are tied to axes through the Key strings, so a key must be changed on the
            // axis and on the series together.
            _sideSeries = new LineSeries
            {
                Color = SideSeriesColor,
                XAxisKey = _sideAxis.Key,
                YAxisKey = _depthAxis.Key,
                TrackerFormatString =
                    OxyPlotHelpers.Create2DTrackerFormatString(_sideAxis.Unit, _depthAxis.Unit)
            };
            _frontSeries = new LineSeries
            {
                Color = FrontSeriesColor,
                XAxisKey = _frontAxis.Key,
                YAxisKey = _depthAxis.Key,
                TrackerFormatString =
                    OxyPlotHelpers.Create2DTrackerFormatString(_frontAxis.Unit, _depthAxis.Unit)
            };
            _plotModel.Axes.Add(_sideAxis);
            _plotModel.Axes.Add(_frontAxis);
            _plotModel.Axes.Add(_depthAxis);
            _plotModel.Series.Add(_sideSeries);
            _plotModel.Series.Add(_frontSeries);
            // Layer annotations are placed in terms of the f and depth axes.
            _geoLayersPlotModelHolder = new GeoLayersPlotModelHolder(_sideAxis, _depthAxis);
            // Registered with this instance as recipient; CleanUp removes every registration of
            // this instance.
            Messenger.Default.Register<IgeColorChangedMessage>(this, IgeColorChanged);
        }

        public PlotModel Model
        {
            get { return _plotModel; }
        }

        public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
        {
            // The old point is unsubscribed first so only the selected point's RefreshPlot redraws
            // the chart. Items must be StatZndPointVM, or the casts throw InvalidCastException.
            if (oldItemVm != null)
            {
                ((StatZndPointVM)oldItemVm).RefreshPlot -= RedrawPlot;
            }

            if (newItemVm == null)
            {
                ClearPlot();
                return;
            }
            var newItem = (StatZndPointVM)newItemVm;
            newItem.RefreshPlot += RedrawPlot;
            // Draws at once from the point's current measurements and layers rather than waiting
            // for RefreshPlot.
            RedrawPlot(newItem.Measurements.ViewModelCollection, newItem.GeoLayers);
        }

        public void CleanUp(IItemViewModel itemVm)
        {
            Messenger.Default.Unregister(this);
            // Uses as instead of a cast, so a null item or an item of another type only skips the
            // unsubscription.
            var newItem = itemVm as StatZndPointVM;
            if (newItem != null)
            {
                newItem.RefreshPlot -= RedrawPlot;
            }
        }
    }
}
