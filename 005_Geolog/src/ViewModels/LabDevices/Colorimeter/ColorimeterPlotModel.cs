/*
 * Draws the colorimeter calibration as measured (C, D) points shown as crosses, plus a fitted line
 * through the origin. When the selected tare changes, the host calls CurrentItemVmChanging. That
 * method detaches RefreshPlot from the old item's MeasuresChanged, attaches it to the new one, and
 * redraws at once from the new item's DataList. Each redraw resets the least-squares calculator
 * and feeds it every pair. Only if the calculator yields a last Y are the points and a line from
 * (0,0) to (max X, last Y) drawn. CleanUp detaches the handler from a given item.
 */
namespace Geolog.ViewModels.LabDevices.Colorimeter
{
    using System.Collections.Generic;
    using AdditionalControls;
    using BaseCode;
    using Geolog.Helpers;
    using Sybedor.Experiments.Chemistry.Calcs.Colorimeter;
    using Sybedor.LabDevices.Colorimeter;
    using OxyPlot;
    using OxyPlot.Axes;
    using OxyPlot.Series;

    /// <summary>
    /// График измерений колориметра
    /// </summary>
    public sealed class ColorimeterPlotModel : IPlotModelHolder
    {
        #region Fields

        /// <summary>
        /// A single calculator is reused across redraws, which is why RefreshPlot resets it before
        /// each use.
        /// </summary>
        private readonly LeastSquaresMethodFromZeroPoint _calc = new LeastSquaresMethodFromZeroPoint();
        private LineSeries _mainLine;
        private ScatterSeries _scatterSeries;

        #endregion Fields        
        
        public ColorimeterPlotModel()
        {
            Model = new PlotModel();
            InitPlotModel();
        }

        #region IPlotModelHolder Members

        public PlotModel Model { get; private set; }

        public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
        {
            {
                // A null item casts to null; a non-null item of another type throws
                // InvalidCastException.
                var vm = (IBaseColorimeterTareViewModel)oldItemVm;
                if (vm != null)
                {
                    vm.MeasuresChanged -= RefreshPlot;
                }
            }

            {
                var vm = (IBaseColorimeterTareViewModel)newItemVm;
                // With no new item, the method returns without redrawing, so the series keep
                // whatever they last held.
                if (vm == null)
                {
                    return;
                }

                vm.MeasuresChanged += RefreshPlot;
                // Drawn immediately so the plot matches the newly selected item before any measure
                // is edited.
                RefreshPlot(vm.MeasuresVmColl.DataList);
            }
        }

        public void CleanUp(IItemViewModel itemVm)
        {
            var vm = (IBaseColorimeterTareViewModel)itemVm;
            if (vm == null)
            {
                return;
            }

            vm.MeasuresChanged -= RefreshPlot;
        }

        #endregion IPlotModelHolder Members

        #region Other Methods

        /// <summary>
        /// обновление текущей линии
        /// </summary>
        private void RefreshPlot(IReadOnlyCollection<BaseColorimeterTare.Measure> measures)
        {
            // Both series are cleared first, so they stay empty if the fit below yields nothing.
            _mainLine.Points.Clear();
            _scatterSeries.Points.Clear();

            _calc.Reset();

            foreach (var measure in measures)
            {
                _calc.Add(measure.C, measure.D);
            }

            // When the calculator gives no last Y, neither the fitted line nor the measured points
            // are drawn.
            var lastY = _calc.GetLastY();
            if (lastY != null)
            {
                foreach (var measure in measures)
                {
                    _scatterSeries.Points.Add(new ScatterPoint(measure.C, measure.D));
                }

                // Two points suffice for a straight line through the origin; for example, a max C
                // of 2 and a last Y of 0.5 give a segment from (0,0) to (2,0.5).
                _mainLine.Points.Add(new DataPoint(0, 0));
                _mainLine.Points.Add(new DataPoint(_calc.GetMaxX(), lastY.Value));          
            }

            // Passing true makes OxyPlot re-read the series data, not only re-render.
            Model.InvalidatePlot(true);
        }

        /// <summary>
        /// Первоначальная инициализация PlotModel
        /// </summary>
        private void InitPlotModel()
        {
            // Both axes start at zero and cannot be zoomed or panned, so the view always includes
            // the origin the fitted line starts from.
            Model.Axes.Add(new LinearAxis
            {
                Title = "Концентрация С",
                Unit = "мг/дм³",
                Position = AxisPosition.Bottom,
                AbsoluteMinimum = 0,
                Minimum = 0,
                IsZoomEnabled = false,
                IsPanEnabled = false
            });

            Model.Axes.Add(new LinearAxis
            {
                Title = "Оптическая плотность D",
                Position = AxisPosition.Left,
                AbsoluteMinimum = 0,
                Minimum = 0,
                IsZoomEnabled = false,
                IsPanEnabled = false
            });

            var trackFormat = OxyPlotHelpers.Create2DTrackerFormatString(@"мг/дм³", null);

            _mainLine = new LineSeries
            {
                Color = OxyColors.BlueViolet,
                TrackerFormatString = trackFormat
            };

            _scatterSeries = new ScatterSeries
            {
                MarkerType = MarkerType.Cross,
                MarkerSize = 2.5,
                TrackerFormatString = trackFormat
            };

            // OxyPlot draws series in the order they were added, so the line is painted over the
            // crosses.
            Model.Series.Add(_scatterSeries);
            Model.Series.Add(_mainLine);
        }

        #endregion Other Methods
    }
}
