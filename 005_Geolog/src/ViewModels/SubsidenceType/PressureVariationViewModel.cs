/*
 * Draws a chart of hydrostatic pressure and initial subsidence pressure against absolute elevation
 * or, when no start elevation is known, against depth. The constructor builds the two axes and two
 * line series once and adds them to the plot model. Each Redraw reuses those same objects: it
 * clears their points, refills them from the calculation's layers, rescales both axes and then
 * asks the plot to refresh. Diagram exposes the model for binding.
 */
using Geolog.Helpers;
using Sybedor.SubsidenceType;
using System.Linq;
using OX = OxyPlot;
using OX_A = OxyPlot.Axes;
using OX_S = OxyPlot.Series;

namespace Geolog.ViewModels.SubsidenceType
{
    internal sealed class PressureVariationViewModel
    {
        private readonly OX_A.LinearAxis _absElevationAxis;
        private readonly OX_A.LinearAxis _pressureAxis;
        private readonly OX_S.LineSeries _hydroStaticPressure;
        private readonly OX_S.LineSeries _startSubsidencePressure;
        private readonly OX.PlotModel _diagram;

        public PressureVariationViewModel()
        {
            _absElevationAxis = new OX_A.LinearAxis()
            {
                Title = "Абс. отметка",
                Unit = "м",
                Position = OX_A.AxisPosition.Left,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                MajorGridlineStyle = OX.LineStyle.Solid
            };

            _pressureAxis = new OX_A.LinearAxis()
            {
                Title = "Давление",
                Unit = "МПа",
                Position = OX_A.AxisPosition.Bottom,
                Minimum = 0,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                MajorGridlineStyle = OX.LineStyle.Solid
            };

            _diagram = new OX.PlotModel() { LegendPosition = OX.LegendPosition.BottomCenter, LegendPlacement = OX.LegendPlacement.Outside };

            // Both series share one tracker format, built from the pressure unit for X and the
            // elevation unit for Y.
            var labelFormat = OxyPlotHelpers.Create2DTrackerFormatString(_pressureAxis.Unit, _absElevationAxis.Unit);

            _hydroStaticPressure = new OX_S.LineSeries()
            {
                Title = "Бытовое давление",
                Color = OX.OxyColors.Violet,
                TrackerFormatString = labelFormat
            };

            _startSubsidencePressure = new OX_S.LineSeries()
            {
                Title = "Нач. просадочное давление",
                Color = OX.OxyColors.Brown,
                TrackerFormatString = labelFormat
            };

            Diagram.Axes.Add(_absElevationAxis);
            Diagram.Axes.Add(_pressureAxis);
            Diagram.Series.Add(_hydroStaticPressure);
            Diagram.Series.Add(_startSubsidencePressure);
        }

        public OX.PlotModel Diagram => _diagram;

        public void Redraw(Calculation calculationResult)
        {
            _hydroStaticPressure.Points.Clear();
            _startSubsidencePressure.Points.Clear();

            // Defaults for the depth case: Y starts at zero, and oY_Direct of -1 turns each Y into
            // 0 + depth, so deeper layers get larger Y.
            var absElevation = 0.0;
            var oY_Direct = -1.0;
            // With a start elevation, Y is elevation minus depth on a normal axis; for example,
            // elevation 150 and layer depth 10 give 140.
            if(calculationResult.GetStartAbsElevation(ref absElevation))
            {
                oY_Direct = 1.0;

                _absElevationAxis.Title = "Абс. отметка";
                _absElevationAxis.Unit = "м";
                _absElevationAxis.StartPosition = 0.0;
                _absElevationAxis.EndPosition = 1.0;
            }
            else
            {
                // Without an elevation the axis is reversed (StartPosition 1, EndPosition 0), so
                // depth 0 sits at the top and deeper layers plot lower.
                _absElevationAxis.Title = "Глубина";
                _absElevationAxis.Unit = "м";
                _absElevationAxis.StartPosition = 1.0;
                _absElevationAxis.EndPosition = 0.0;
            }
            _pressureAxis.Minimum = 0;

            if (calculationResult.CalculationLayers.Count() != 0)
            {
                // Lowest plotted Y uses the deepest layer of all, valid or not; elevation 150 with
                // maximum depth 12 gives 138, and without an elevation it is 12.
                var endAbsElevation = absElevation - oY_Direct * calculationResult.CalculationLayers.Max(layer => layer.Depth);

                // Starts below any real pressure so that the first valid layer sets the maximum.
                _pressureAxis.Maximum = double.MinValue;

                // Both lines begin at zero pressure at the surface point.
                _hydroStaticPressure.Points.Add(new OX.DataPoint(0, absElevation));
                _startSubsidencePressure.Points.Add(new OX.DataPoint(0, absElevation));

                foreach (var item in calculationResult.CalculationLayers)
                {
                    if (item.IsValid)
                    {
                        var hydrostaticPressure = item.HydrostaticPressure;
                        var oY = absElevation - oY_Direct * item.Depth;

                        _hydroStaticPressure.Points.Add(new OX.DataPoint(hydrostaticPressure, oY));
                        if (hydrostaticPressure > _pressureAxis.Maximum)
                            _pressureAxis.Maximum = hydrostaticPressure;

                        var startSubsidencePressure = hydrostaticPressure;                        
                        // The initial subsidence point is added only when the layer reports a
                        // value, so this line may skip layers that the pressure line includes.
                        if (item.GetStartSubsidencePressure(out startSubsidencePressure))
                        {
                            _startSubsidencePressure.Points.Add(new OX.DataPoint(startSubsidencePressure, oY));
                            if (startSubsidencePressure > _pressureAxis.Maximum)
                                _pressureAxis.Maximum = startSubsidencePressure;
                        }
                    }
                }

                // Adds 5% headroom on the right: a peak of 0.40 MPa gives an axis maximum of 0.42.
                _pressureAxis.Maximum = _pressureAxis.Maximum + _pressureAxis.Maximum * 0.05;

                // Minimum has to stay below Maximum, so the pair is chosen by direction: the
                // elevation case runs from endAbsElevation up to the surface, the depth case from
                // 0 down to the deepest layer.
                if (oY_Direct > 0.0)
                {
                    _absElevationAxis.Minimum = endAbsElevation;
                    _absElevationAxis.Maximum = absElevation;
                }
                else
                {
                    _absElevationAxis.Minimum = absElevation;
                    _absElevationAxis.Maximum = endAbsElevation;
                }
            }
            else
            {
                // With no layers the vertical axis collapses to zero, and the pressure axis keeps
                // its previous maximum.
                _absElevationAxis.Minimum = _absElevationAxis.Maximum = 0.0;
            }

            // updateData: true makes the plot re-read the series points changed above before
            // redrawing.
            Diagram.InvalidatePlot(updateData: true);
        }
    }
}
