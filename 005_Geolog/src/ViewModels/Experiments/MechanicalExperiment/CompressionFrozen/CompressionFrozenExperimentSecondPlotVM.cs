/*
 * Plots Shrinkage against P for the selected probe's table rows flagged IsCopied, shown as circle
 * markers. A line shows the trend from LinearRegression.SquareRegression, evaluated at the same P
 * values. Selection handling matches the first plot: CurrentItemVmChanging moves the
 * CompressionFrozenExperimentChanged subscription to the new probe, stores its CompressionFrozen
 * view model in NewItemVm and rebuilds immediately. After that, every raised change rebuilds
 * again, and CleanUp detaches the handler. ReconstructPlot depends on NewItemVm having been set by
 * that call.
 */
using System.Collections.Generic;
using System.Windows.Threading;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using GalaSoft.MvvmLight.Messaging;
using Geolog.ViewModels.Probes;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Annotations;
using Geolog.ViewModels.Experiments.MechanicalExperiment.CompressionFrozen;
using LinearAxis = OxyPlot.Axes.LinearAxis;
using Common.Utils;
using Sybedor.Experiments.Mechanical.CompressionFrozen;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.CompressionFrozen
{
    internal sealed class CompressionFrozenExperimentSecondPlotVM : IPlotModelHolder
    {
        readonly LineSeries _itLineSeries;
        /// <summary>
        /// Holds the measured points as markers only (StrokeThickness 0). With no axis keys it sits
        /// on the model's default axes.
        /// </summary>
        readonly LineSeries _itPointsSeries;
        readonly LinearAxis _tAxis;
        readonly LinearAxis _lAxis;
        readonly PlotModel _plotModel;

        CompressionFrozenExperimentVM NewItemVm { get; set; }

        /// <summary>
        /// Both series are cleared up front, so a null DataObject or a null table yields an empty
        /// plot rather than stale points.
        /// </summary>
        void ReconstructPlot(CompressionFrozenExperimentTableVM table)
        {
            _itLineSeries.Points.Clear();
            _itPointsSeries.Points.Clear();

            if (NewItemVm.DataObject == null)
            {
                Model.InvalidatePlot(true);
                return;
            }
            if (table != null)
            {
                // Collects the same points given to the marker series. They feed the regression
                // and supply the X values at which the trend line is drawn.
                List<Point2D> copiedItems = new List<Point2D>();

                foreach(var item in table.DataCollection)
                {
                    // Only rows that are IsCopied and have both P and Shrinkage take part. For
                    // example, three such rows at P = 0.1, 0.2 and 0.3 give three markers and
                    // three trend points at those same P values.
                    if (item.IsCopied)
                        if (item.P != null)
                            if (item.Shrinkage != null)
                            {
                                copiedItems.Add(new Point2D() { X = item.P.Value, Y = item.Shrinkage.Value });
                                _itPointsSeries.Points.Add(new DataPoint(item.P.Value, item.Shrinkage.Value));
                            }
                }
                var trend = LinearRegression.SquareRegression(copiedItems);

                // If the regression returns null, only the markers are shown. Line points follow
                // the table's row order rather than sorted P, and the line joins them in that
                // order.
                if (trend != null)
                    foreach(var point in copiedItems)
                    {
                        _itLineSeries.Points.Add( new DataPoint(point.X, trend.Predict(point.X)));
                    }
            }
            Model.InvalidatePlot(true);
        }

        public CompressionFrozenExperimentSecondPlotVM()
        {
            _tAxis = new LinearAxis 
            { 
                Title = "Вертикальное давление", 
                Unit = "МПа", 
                Position = AxisPosition.Bottom, 
                IsZoomEnabled = false, 
                IsPanEnabled = false,
                MajorGridlineStyle = LineStyle.Dot,
                Key = "wAxis",
            };
            _lAxis = new LinearAxis 
            { 
                Title = "Относительная деформация", 
                Unit = "д.е.",
                Position = AxisPosition.Left, 
                IsZoomEnabled = false, 
                IsPanEnabled = false,
                MajorGridlineStyle = LineStyle.Dot,
                Key = "vAxis",
            };

            _plotModel = new PlotModel { IsLegendVisible = false };
            string trackerFormat_wg = OxyPlotHelpers.Create2DTrackerFormatString(_tAxis.Unit, _lAxis.Unit);

            _itLineSeries = new LineSeries
            {
                Title = "Компрессионная кривая",
                Color = OxyColors.LawnGreen,
                XAxisKey = _tAxis.Key,
                YAxisKey = _lAxis.Key,
                TrackerFormatString = trackerFormat_wg
            };
            _itPointsSeries = new LineSeries { StrokeThickness = 0, MarkerSize = 4, MarkerStroke = OxyColors.LawnGreen, MarkerType = MarkerType.Circle, TrackerFormatString = trackerFormat_wg };

            _plotModel.Axes.Add(_tAxis);
            _plotModel.Axes.Add(_lAxis);
            _plotModel.Series.Add(_itLineSeries);
            _plotModel.Series.Add(_itPointsSeries);
        }

        public PlotModel Model { get { return _plotModel; } }

        #region Implementation of IPlotModelHolder

        /// <summary>
        /// Same contract as in the first plot: the SoilProbeVM casts throw on any other item type,
        /// and a null newItemVm leaves NewItemVm and the drawn points unchanged.
        /// </summary>
        public void CurrentItemVmChanging(IItemViewModel oldItemVm, IItemViewModel newItemVm)
        {
            if (oldItemVm != null)
            {
                ((SoilProbeVM)oldItemVm).CompressionFrozen.CompressionFrozenExperimentChanged -= ReconstructPlot;
            }

            if (newItemVm == null) return;

            NewItemVm = ((SoilProbeVM)newItemVm).CompressionFrozen;
            NewItemVm.CompressionFrozenExperimentChanged += ReconstructPlot;

            ReconstructPlot(NewItemVm.CompressionFrozenExperimentTable);
        }

        /// <summary>
        /// Only detaches the handler; the series keep whatever points they last held.
        /// </summary>
        public void CleanUp(IItemViewModel itemVm)
        {
            SoilProbeVM probeVm = itemVm as SoilProbeVM;

            if (probeVm != null)
            {
                probeVm.CompressionFrozen.CompressionFrozenExperimentChanged -= ReconstructPlot;
            }
        }

        #endregion
    }
}
