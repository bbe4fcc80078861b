/*
 * Draws relative subsidence against absolute elevation or depth for three fixed pressures, 0.1,
 * 0.2 and 0.3 MPa, and for the hydrostatic pressure of each layer. The constructor builds one plot
 * model with two axes and four line series. Redraw clears DiagramErrors and all points, rebuilds
 * each fixed-pressure line through Draw, then adds the hydrostatic line itself. Draw returns the
 * largest value it plotted, and Redraw folds these results into the horizontal axis maximum. A
 * failure while building one fixed-pressure line is recorded in DiagramErrors and leaves that line
 * empty without stopping the others.
 */
using Geolog.Helpers;
using Sybedor.SubsidenceType;
using System;
using System.Linq;
using System.Windows;
using OX = OxyPlot;
using OX_A = OxyPlot.Axes;
using OX_S = OxyPlot.Series;

namespace Geolog.ViewModels.SubsidenceType
{
    internal sealed class RelativeSubsidenceExViewModel : DependencyObject
    {
        #region Конструкторы
        private readonly OX_A.LinearAxis _relativeSubsidenceAxis;
        private readonly OX_A.LinearAxis _absElevationAxis;
        private readonly OX_S.LineSeries _subsidenceAt01;
        private readonly OX_S.LineSeries _subsidenceAt02;
        private readonly OX_S.LineSeries _subsidenceAt03;
        private readonly OX_S.LineSeries _subsidenceAtHydrostaticPressure;

        /// <summary>
        /// Legend text for a fixed-pressure line; the number is formatted with the current culture.
        /// </summary>
        private static string GetLineSeriesTitle(double p)
        {
            return String.Format("При давл. {0} МПа", p);
        }

        public RelativeSubsidenceExViewModel()
        {
            // Created once and cleared at the start of each Redraw, so it holds only the errors
            // from the latest drawing.
            DiagramErrors = new CalculationErrors();

            Diagram = new OX.PlotModel() { LegendPosition = OX.LegendPosition.BottomCenter, LegendPlacement = OX.LegendPlacement.Outside };

            _relativeSubsidenceAxis = new OX_A.LinearAxis()
            {
                Title = "Относительная просадочность",
                Position = OX_A.AxisPosition.Bottom,
                Minimum = 0,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                MajorGridlineStyle = OX.LineStyle.Solid
            };
            _absElevationAxis = new OX_A.LinearAxis()
            {
                Title = "Абс. отметка",
                Unit = "м",
                Position = OX_A.AxisPosition.Left,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                MajorGridlineStyle = OX.LineStyle.Solid
            };

            // No unit is given for X, as the relative subsidence axis has none; Y uses metres.
            var labelFormat = OxyPlotHelpers.Create2DTrackerFormatString(null, _absElevationAxis.Unit);

            _subsidenceAt01 = new OX_S.LineSeries()
            {
                Title = GetLineSeriesTitle(0.1),
                Color = OX.OxyColors.Blue,
                TrackerFormatString = labelFormat
            };
            _subsidenceAt02 = new OX_S.LineSeries()
            {
                Title = GetLineSeriesTitle(0.2),
                Color = OX.OxyColors.Red,
                TrackerFormatString = labelFormat
            };
            _subsidenceAt03 = new OX_S.LineSeries()
            {
                Title = GetLineSeriesTitle(0.3),
                Color = OX.OxyColors.Green,
                TrackerFormatString = labelFormat
            };

            _subsidenceAtHydrostaticPressure = new OX_S.LineSeries()
            {
                Title = "При быт. давл.",
                Color = OX.OxyColors.Violet,
                TrackerFormatString = labelFormat
            };

            Diagram.Axes.Add(_absElevationAxis);
            Diagram.Axes.Add(_relativeSubsidenceAxis);
            Diagram.Series.Add(_subsidenceAt01);
            Diagram.Series.Add(_subsidenceAt02);
            Diagram.Series.Add(_subsidenceAt03);
            Diagram.Series.Add(_subsidenceAtHydrostaticPressure);
        }

        #endregion Конструкторы
        #region Свойства

        public OX.PlotModel Diagram { get; private set; }

        /// <summary>
        /// Список ошибок, возникших при отрисовке
        /// </summary>
        public CalculationErrors DiagramErrors { get; private set; }

        #endregion Свойства
        #region Поля и константы

        public void Redraw(Calculation calculationResult)
        {
            DiagramErrors.Clear();

            _subsidenceAt01.Points.Clear();
            _subsidenceAt02.Points.Clear();
            _subsidenceAt03.Points.Clear();
            _subsidenceAtHydrostaticPressure.Points.Clear();

            // absElevation stays 0 and oY_Direct stays -1 unless a start elevation is found, so Y
            // becomes depth; elevation 120 with depth 5 gives 115, while no elevation gives 5.
            var absElevation = 0.0;
            var oY_Direct = -1.0;
            if (calculationResult.GetStartAbsElevation(ref absElevation))
            {
                oY_Direct = 1.0;

                _absElevationAxis.Title = "Абс. отметка";
                _absElevationAxis.Unit = "м";
                _absElevationAxis.StartPosition = 0.0;
                _absElevationAxis.EndPosition = 1.0;
            }
            else
            {
                // Depth mode reverses the vertical axis so that zero depth is drawn at the top.
                _absElevationAxis.Title = "Глубина";
                _absElevationAxis.Unit = "м";
                _absElevationAxis.StartPosition = 1.0;
                _absElevationAxis.EndPosition = 0.0;
            }
            _relativeSubsidenceAxis.Minimum = 0;

            if (calculationResult.CalculationLayers.Count() != 0)
            {
                // Bottom of the vertical range, taken from the deepest layer among all layers.
                var endAbsElevation = absElevation - oY_Direct * calculationResult.CalculationLayers.Max(layer => layer.Depth);

                // Reset so that the first Math.Max takes the 0.1 MPa result directly; a line that
                // plotted nothing returns double.MinValue and leaves the maximum as it is.
                _relativeSubsidenceAxis.Maximum = double.MinValue;

                _relativeSubsidenceAxis.Maximum = Math.Max(
                    Draw(calculationResult, _subsidenceAt01, 0.1, absElevation, oY_Direct),
                    _relativeSubsidenceAxis.Maximum);

                _relativeSubsidenceAxis.Maximum = Math.Max(
                    Draw(calculationResult, _subsidenceAt02, 0.2, absElevation, oY_Direct),
                    _relativeSubsidenceAxis.Maximum);

                _relativeSubsidenceAxis.Maximum = Math.Max(
                    Draw(calculationResult, _subsidenceAt03, 0.3, absElevation, oY_Direct),
                    _relativeSubsidenceAxis.Maximum);

                // The hydrostatic line picks layers by IsValid, whereas Draw uses !IsEmpty, so the
                // lines may cover different layers.
                _subsidenceAtHydrostaticPressure.Points.Add(new OX.DataPoint(0.0, absElevation));
                foreach (var item in calculationResult.CalculationLayers)
                {
                    if (item.IsValid)
                    {
                        var at = item.RelativeSubsidenceAtHydrostaticPressure;
                        _subsidenceAtHydrostaticPressure.Points.Add(new OX.DataPoint(at, absElevation - oY_Direct * item.Depth));
                        if (at > _relativeSubsidenceAxis.Maximum)
                            _relativeSubsidenceAxis.Maximum = at;
                    }
                }

                // Настройка оси абс. отметки
                if (oY_Direct > 0.0)
                {
                    // Surface elevation is the top of the axis and the deepest elevation is its
                    // bottom.
                    _absElevationAxis.Minimum = endAbsElevation;
                    _absElevationAxis.Maximum = absElevation;
                }
                else
                {
                    // Depth case: the axis runs from 0 to the maximum depth and is shown top-down
                    // by the reversed axis.
                    _absElevationAxis.Minimum = absElevation;
                    _absElevationAxis.Maximum = endAbsElevation;
                }

                // 5% headroom: a largest value of 0.08 becomes 0.084.
                _relativeSubsidenceAxis.Maximum = _relativeSubsidenceAxis.Maximum + _relativeSubsidenceAxis.Maximum * 0.05;
            }
            else
            {
                // With no layers the vertical axis collapses to zero, and the horizontal maximum
                // keeps its last value.
                _absElevationAxis.Minimum = _absElevationAxis.Maximum = 0.0;
            }

            // Refreshes with re-read data so that the changed points and axis limits show.
            Diagram.InvalidatePlot(updateData: true);
        }

        /// <summary>
        /// maxOy is the surface Y (the elevation, or 0) and oYDirect is the sign from Redraw.
        /// Returns the largest plotted value, or double.MinValue when nothing was plotted or
        /// drawing failed.
        /// </summary>
        private double Draw(Calculation calculationResult, OX_S.LineSeries subsedenceSeries, double pressure, double maxOy, double oYDirect)
        {
            var points = subsedenceSeries.Points;
            // Cleared here as well, so Draw always starts from an empty line.
            points.Clear();
            var result = double.MinValue;

            #region try
            try
            {
                // Surface anchor; its X is corrected after the loop.
                points.Add(new OX.DataPoint(0.0, maxOy));
                foreach (var item in calculationResult.CalculationLayers)
                {
                    if (!item.IsEmpty)
                    {
                        // Any exception from this lookup is caught below and reported for this
                        // pressure.
                        var at = item.GetRelativeSubsidenceAt(pressure);
                        points.Add(new OX.DataPoint(at, maxOy - oYDirect * item.Depth));
                        if (at > result)
                            result = at;
                    }
                }

                // Moves the surface point to the first layer's value, so the line starts with a
                // vertical segment instead of sloping from zero; a first layer at 0.03 turns (0,
                // 120) into (0.03, 120). With only the anchor present, it stays at zero.
                if (points.Count() > 1)
                {
                    points[0] = new OX.DataPoint(points[1].X, points[0].Y);
                }
            }
            catch (Exception ex)
            {
                // Removes a partly built line and resets the result, so this pressure does not
                // affect the axis maximum.
                points.Clear();
                result = double.MinValue;
                DiagramErrors.AddErrorMessage(
                    String.Format("Не удалось построить график относительной просадочности для давления {0} МПа. {1}", pressure, ex.Message));
            }
            #endregion try

            return result;
        }
        #endregion Поля и константы
    }
}
