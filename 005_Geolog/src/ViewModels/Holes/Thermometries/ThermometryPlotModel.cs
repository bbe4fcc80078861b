/*
 * Builds an OxyPlot chart of temperature against depth for the selected hole, with one line per
 * measurement and a dashed gray mean line. When the selection changes, CurrentItemVmChanging moves
 * the RefreshPlot subscription from the old hole's thermometry to the new one and redraws at once.
 * CleanUp drops the subscription for an item that is being released. RedrawPlot rebuilds every
 * series from scratch on each call. The mean series is a single object reused across redraws, so
 * its points are cleared first. Depth runs down the left axis and temperature along the top.
 */
using System;
using System.Linq;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using JetBrains.Annotations;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Geolog.ViewModels.Holes.Thermometries
{
    [UsedImplicitly( ImplicitUseTargetFlags.WithMembers )]
    public sealed class ThermometryPlotModel : IPlotModelHolder
    {
        private readonly PlotModel _plotModel;
        /// <summary>
        /// Each series is tied to the shared axes by key and gets a tracker format built from both
        /// axes' units. It reads both axis fields, so it may only be called after the constructor
        /// has set them, as happens here.
        /// </summary>
        private LineSeries CreateLineSeries( string title )
        {
            var lineSeries = new LineSeries
                             {
                                 Title = title,
                                 XAxisKey = _temperatureAxis.Key,
                                 YAxisKey = _depthAxis.Key,
                                 MarkerType = MarkerType.Circle,
                                 MarkerSize = 4,
                                 TrackerFormatString = OxyPlotHelpers.Create2DTrackerFormatString( _temperatureAxis.Unit, _depthAxis.Unit ),
                             };

            return lineSeries;
        }

        private readonly LinearAxis _depthAxis;
        private readonly LinearAxis _temperatureAxis;
        /// <summary>
        /// Created once and reused by every redraw; it joins the plot's series only when the redraw
        /// finds enough data.
        /// </summary>
        private readonly LineSeries _meanLineSeries;

        public ThermometryPlotModel()
        {
            _plotModel = new PlotModel
                         {
                             LegendPosition = LegendPosition.LeftTop,
                             LegendPlacement = LegendPlacement.Inside,
                             LegendOrientation = LegendOrientation.Vertical,
                         };

            // StartPosition 1 and EndPosition 0 reverse the axis, so depth grows downward from the
            // top of the plot. AbsoluteMinimum 0 stops the axis from going below zero, and zoom
            // and pan are off on this axis and on the temperature axis.
            var depthAxixs = new LinearAxis
                             {
                                 Title = "Глубина",
                                 Unit = "м",
                                 Position = AxisPosition.Left,
                                 StartPosition = 1,
                                 EndPosition = 0,
                                 AbsoluteMinimum = 0,
                                 IsZoomEnabled = false,
                                 IsPanEnabled = false,
                                 MajorGridlineStyle = LineStyle.Solid,
                                 MinorGridlineStyle = LineStyle.Dot,
                             };
            _depthAxis = depthAxixs;

            var temperatureAxis = new LinearAxis
                                  {
                                      Title = "Температура",
                                      Unit = "°C",
                                      Position = AxisPosition.Top,
                                      IsZoomEnabled = false,
                                      IsPanEnabled = false,
                                      MajorGridlineStyle = LineStyle.Solid,
                                  };
            _temperatureAxis = temperatureAxis;

            _plotModel.Axes.Add( _temperatureAxis );
            _plotModel.Axes.Add( _depthAxis );

            // The dash style and dim gray line and markers set the mean apart from the
            // per-measurement series, which keep the plot's default colors.
            _meanLineSeries = CreateLineSeries( "Среднее" );

            _meanLineSeries.LineStyle = LineStyle.Dash;
            var dimGray = OxyColors.DimGray;
            _meanLineSeries.Color = dimGray;
            _meanLineSeries.MarkerFill = dimGray;
        }

        public PlotModel Model => _plotModel;

        /// <summary>
        /// Both items are cast straight to HoleVM, so only hole view models may be passed here. The
        /// old hole is unsubscribed first, so later changes there no longer redraw this plot. A
        /// null new item leaves the plot empty with no subscription.
        /// </summary>
        public void CurrentItemVmChanging( IItemViewModel oldItemVm, IItemViewModel newItemVm )
        {
            if( oldItemVm != null )
            {
                var oldVM = (HoleVM)oldItemVm;
                oldVM.Thermometry.RefreshPlot -= RedrawPlot;
            }

            if( newItemVm == null )
            {
                ClearPlot();
                return;
            }

            var holeVm = (HoleVM)newItemVm;
            holeVm.Thermometry.RefreshPlot += RedrawPlot;
            RedrawPlot( holeVm.Thermometry );
        }

        /// <summary>
        /// For each measurement it walks every record, finds that record's holder whose
        /// MeasurementGuid matches, and adds the point (temperature, depth) when a temperature is
        /// set. Rows with no matching holder or an empty value are skipped. A series with fewer
        /// than two points is left out. For example, three measurements, one of which has a single
        /// filled depth, give two series, which is enough for the mean to be drawn.
        /// </summary>
        private void RedrawPlot( ThermometryVM thermometryVM )
        {
            _meanLineSeries.Points.Clear();
            _plotModel.Series.Clear();
            foreach( var measurementVM in thermometryVM.Measurements )
            {
                var lineSeries = CreateLineSeries( measurementVM.Date.ToShortDateString() );

                foreach( var record in thermometryVM.RecordsColl )
                {
                    var temperatureHolderVM = record.MeasurementValues.FirstOrDefault( item => item.MeasurementGuid == measurementVM.Guid );
                    if( temperatureHolderVM == null )
                        continue;

                    if( temperatureHolderVM.Temperature.HasValue == true )
                        lineSeries.Points.Add( new DataPoint( temperatureHolderVM.Temperature.Value, record.Depth ) );
                }
                if( lineSeries.Points.Count > 1 )
                    _plotModel.Series.Add( lineSeries );
            }

            // чтобы среднее рисовалось только если имеется более одного измерения 
            if( _plotModel.Series.Count > 1 )
            {
                // Uses each record's Average as the record view model computes it and skips rows
                // without one. The mean line also needs at least two points to be added.
                foreach( var record in thermometryVM.RecordsColl )
                {
                    var temperature = record.Average;
                    if( temperature.HasValue == false )
                        continue;

                    _meanLineSeries.Points.Add( new DataPoint( temperature.Value, record.Depth ) );
                }
                if( _meanLineSeries.Points.Count > 1 )
                    _plotModel.Series.Add( _meanLineSeries );
            }

            // Passing true makes OxyPlot reread the series data instead of only repainting.
            _plotModel.InvalidatePlot( true );
        }

        /// <summary>
        /// Used when no hole is selected. The axes stay in place and only the series go.
        /// </summary>
        private void ClearPlot()
        {
            _meanLineSeries.Points.Clear();
            _plotModel.Series.Clear();
            _plotModel.InvalidatePlot( true );
        }

        /// <summary>
        /// Unlike CurrentItemVmChanging, this uses 'as', so an item that is not a HoleVM, or a hole
        /// with no thermometry, is ignored.
        /// </summary>
        public void CleanUp( IItemViewModel itemVm )
        {
            var holeVM = itemVm as HoleVM;
            if( holeVM == null || holeVM.Thermometry == null )
                return;

            holeVM.Thermometry.RefreshPlot -= RedrawPlot;
        }
    }
}
