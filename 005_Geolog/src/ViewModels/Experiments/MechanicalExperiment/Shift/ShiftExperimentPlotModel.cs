/*
 * Builds the OxyPlot chart for the shift experiment of the selected soil probe, plotting T against
 * P. Each of the normal, prepared and prepared-wetted surface tests gets a line series and a
 * marker-only series. The plot model and its six series are created once and reused; only their
 * point lists are refilled. When the current item changes, the handler is moved from the old
 * probe's ShiftResultsChanged to the new probe's, and all three test types are redrawn. After
 * that, each event redraws only the type it names.
 */
using System;
using System.Collections.Generic;
using Common.Data;
using Common.Utils;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Probes;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

// ReSharper disable NotResolvedInText

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift
{
    sealed class ShiftExperimentPlotModel : IPlotModelHolder
    {
        private readonly PlotModel _plotModel;
        private readonly LineSeries _normalLineSeries, _normalPointsSeries;
        private readonly LineSeries _preparedSurfaceLineSeries, _preparedSurfacePointsSeries;
        private readonly LineSeries _preparedWettedSurfaceLineSeries, _preparedWettedSurfacePointsSeries;

        private readonly LinearAxis _wAxis;
        private readonly LinearAxis _vAxis;

        /// <summary>
        /// Maps a probe to the experiment whose results are drawn. It is used both to subscribe and
        /// to unsubscribe, so it must return the same object for the same probe, or the old handler
        /// stays attached.
        /// </summary>
        private readonly Func<SoilProbeVM, IShiftExperimentVM> _expSelector;

        /// <summary>
        /// Rebuilds one test type. The line starts at (0, c) when c is known, then gets one point
        /// per measure that has both P and t. That point's value comes from the trend at P, or is
        /// the measured t when normalLine is null, while the markers always show measured values.
        /// For example, c = 10, a trend of 10 + 0.5·P and a measure with P = 100 and t = 62 give
        /// the line (0,10),(100,60) and the marker (100,62). Points follow data order and are not
        /// sorted.
        /// </summary>
        private void RedrawLine(double? c, Func<ShearMeasureVM, double?> tSelector, Trend normalLine,
            ICollection<DataPoint> lineSeries, ICollection<DataPoint> pointSeries,
            IEnumerable<ShearMeasureVM> data)
        {
            // Both lists are cleared first, so a measure that lost its P or t disappears from the
            // chart.
            lineSeries.Clear();
            pointSeries.Clear();

            if (c.HasValue)
            {
                lineSeries.Add(new DataPoint(0, c.Value));
            }

            foreach (var measure in data)
            {
                var t = tSelector(measure);
                if (measure.P.HasValue && t.HasValue)
                {
                    // ReSharper disable once AccessToModifiedClosure
                    lineSeries.Add(new DataPoint(measure.P.Value
                        , normalLine?.Predict(measure.P.Value) ?? t.Value));
                    pointSeries.Add(new DataPoint(measure.P.Value, t.Value));
                }
            }

            // Passing true makes OxyPlot re-read the changed point lists before repainting.
            _plotModel.InvalidatePlot(true);
        }

        /// <summary>
        /// Also serves as the handler for ShiftResultsChanged, and a null experiment is ignored.
        /// Each type reads its own intercept, t selector, trend and series pair from the same
        /// measure collection.
        /// </summary>
        private void RedrawLine(ShiftType shiftType, IShiftExperimentVM values)
        {
            if (values == null)
            {
                return;
            }

            switch (shiftType)
            {
                case ShiftType.Normal:
                    RedrawLine(values.C1?.Result, vm => vm.T1, values.NormalLine,
                        _normalLineSeries.Points, _normalPointsSeries.Points, values.CollectionVM);
                    break;
                case ShiftType.PreparedSurface:
                    RedrawLine(values.C2?.Result, vm => vm.T2, values.PreparedSurfaceLine,
                        _preparedSurfaceLineSeries.Points, _preparedSurfacePointsSeries.Points, values.CollectionVM);
                    break;
                case ShiftType.PreparedSurfaceWithWet:
                    RedrawLine(values.C3?.Result, vm => vm.T3, values.PreparedWettedSurfaceLine,
                        _preparedWettedSurfaceLineSeries.Points, _preparedWettedSurfacePointsSeries.Points, values.CollectionVM);
                    break;
            }
        }

        public ShiftExperimentPlotModel(Func<SoilProbeVM, IShiftExperimentVM> expSelector)
        {
            _plotModel = new PlotModel { IsLegendVisible = false };

            // Both axes start at zero and cannot be zoomed or panned. Their keys bind the line
            // series to them.
            _wAxis = new LinearAxis
            {
                Title = Properties.Resources.WAxisTitle,
                Unit = Properties.Resources.PressureUnit,
                Position = AxisPosition.Bottom,
                AbsoluteMinimum = 0,
                Minimum = 0,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                MajorGridlineStyle = LineStyle.LongDash,
                Key = "wAxis"
            };

            _vAxis = new LinearAxis
            {
                Title = Properties.Resources.VAxisTitle,
                Unit = Properties.Resources.PressureUnit,
                Position = AxisPosition.Left,
                AbsoluteMinimum = 0,
                Minimum = 0,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                MajorGridlineStyle = LineStyle.LongDash,
                Key = "vAxis"
            };

            _expSelector = expSelector;
            // One tracker format, built from both axis units, is shared by all six series.
            var formatString = OxyPlotHelpers.Create2DTrackerFormatString(_wAxis.Unit, _vAxis.Unit);

            _normalLineSeries = new LineSeries
            {
                Title = Properties.Resources.ShiftNormalLegend,
                Color = OxyColors.LawnGreen,
                XAxisKey = _wAxis.Key,
                YAxisKey = _vAxis.Key,
                TrackerFormatString = formatString
            };

            // Zero stroke with square markers draws the measured points only. This series has no
            // title and no axis keys, so OxyPlot places it on its default axes, here the only
            // horizontal and vertical ones.
            _normalPointsSeries = new LineSeries
            {
                StrokeThickness = 0,
                MarkerSize = 4,
                MarkerStroke = OxyColors.LawnGreen,
                MarkerType = MarkerType.Square,
                TrackerFormatString = formatString
            };

            _preparedSurfaceLineSeries = new LineSeries
            {
                Title = Properties.Resources.ShiftPreparedSurfaceLegend,
                Color = OxyColors.Orange,
                XAxisKey = _wAxis.Key,
                YAxisKey = _vAxis.Key,
                TrackerFormatString = formatString
            };

            _preparedSurfacePointsSeries = new LineSeries
            {
                StrokeThickness = 0,
                MarkerSize = 4,
                MarkerStroke = OxyColors.Orange,
                MarkerType = MarkerType.Square,
                TrackerFormatString = formatString
            };

            _preparedWettedSurfaceLineSeries = new LineSeries
            {
                Title = Properties.Resources.ShiftPreparedWettedSurfaceLegend,
                Color = OxyColors.HotPink,
                XAxisKey = _wAxis.Key,
                YAxisKey = _vAxis.Key,
                TrackerFormatString = formatString
            };

            _preparedWettedSurfacePointsSeries = new LineSeries
            {
                StrokeThickness = 0,
                MarkerSize = 4,
                MarkerStroke = OxyColors.HotPink,
                MarkerType = MarkerType.Square,
                TrackerFormatString = formatString
            };

            // Series are drawn in the order they are added, so each type's markers appear above
            // its line.
            _plotModel.Axes.Add(_vAxis);
            _plotModel.Axes.Add(_wAxis);

            _plotModel.Series.Add(_normalLineSeries);
            _plotModel.Series.Add(_normalPointsSeries);

            _plotModel.Series.Add(_preparedSurfaceLineSeries);
            _plotModel.Series.Add(_preparedSurfacePointsSeries);

            _plotModel.Series.Add(_preparedWettedSurfaceLineSeries);
            _plotModel.Series.Add(_preparedWettedSurfacePointsSeries);
        }

        public PlotModel Model => _plotModel;

        public void CurrentItemVmChanging(IItemViewModel? oldItemVm, IItemViewModel? newItemVm)
        {
            if (oldItemVm != null)
            {
                // The old probe's handler is removed first so its later events no longer redraw
                // this chart.
                _expSelector((SoilProbeVM) oldItemVm).ShiftResultsChanged -= RedrawLine;
            }

            // With no new item, the series keep their last points.
            if (newItemVm == null)
                return;

            // This is a direct cast, so an item that is not a SoilProbeVM throws
            // InvalidCastException here, unlike in CleanUp.
            var soilProbeVm = _expSelector((SoilProbeVM) newItemVm);
            soilProbeVm.ShiftResultsChanged += RedrawLine;

            // Initial draw for all three types; later updates arrive through the event.
            RedrawLine(ShiftType.Normal, soilProbeVm);
            RedrawLine(ShiftType.PreparedSurface, soilProbeVm);
            RedrawLine(ShiftType.PreparedSurfaceWithWet, soilProbeVm);
        }

        public void CleanUp(IItemViewModel? itemVm)
        {
            if (itemVm == null)
                return;

            // Null items are ignored, and items of any other type raise TypeMismatchException
            // before unsubscribing.
            var typedItem = itemVm as SoilProbeVM;
            if (typedItem == null)
            {
                throw new TypeMismatchException("Экземпляр переданного объекта не является моделью вида пробы грунта");
            }

            _expSelector(typedItem).ShiftResultsChanged -= RedrawLine;
        }
    }
}
