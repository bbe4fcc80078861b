/*
 * Draws an OxyPlot chart of relative subsidence under self weight against absolute elevation or
 * depth, with a dashed vertical boundary at 0.01. The constructor creates the two axes and two
 * series once and attaches them to Diagram. Redraw then reuses them: it clears points and
 * annotations, re-titles and rescales the axes from a Calculation, refills the points and
 * invalidates the plot. The chart shows no data until Redraw is called.
 */
using System;
using System.Linq;
using System.Windows;
using Geolog.Helpers;
using Sybedor.SubsidenceType;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Geolog.ViewModels.SubsidenceType
{
  internal sealed class RelativeSubsidenceViewModel : DependencyObject
  {
    private readonly LinearAxis _absElevationAxis;
    private readonly LinearAxis _relativeSubsidenceAxis;
    private readonly LineSeries _relativeSubsidence;
    private readonly LineSeries _subsidenceBound;

    public RelativeSubsidenceViewModel()
    {
      _absElevationAxis = new LinearAxis
                          {
                            Title = "Абс. отметка", Unit = "м", Position = AxisPosition.Left,
                            IsZoomEnabled = false, IsPanEnabled = false,
                            MajorGridlineStyle = LineStyle.Solid
                          };

      _relativeSubsidenceAxis = new LinearAxis
                                {
                                  Title = "Относительная просадочность",
                                  Position = AxisPosition.Bottom,
                                  Minimum = 0,
                                  IsZoomEnabled = false, IsPanEnabled = false,
                                  MajorGridlineStyle = LineStyle.Solid
                                };

      Diagram = new PlotModel
                {
                  LegendPosition = LegendPosition.BottomCenter,
                  LegendPlacement = LegendPlacement.Outside
                };

      // Built once from the axis unit and shared by both series, so later changes to the axis unit
      // do not reach the tracker text.
      var trackerFormatString = OxyPlotHelpers.Create2DTrackerFormatString(null, _absElevationAxis.Unit);

      _relativeSubsidence = new LineSeries
                            {
                              Title = "Относит. просад. от собственного веса",
                              Color = OxyColors.Violet,
                              TrackerFormatString = trackerFormatString
                            };

      _subsidenceBound = new LineSeries
                         {
                           Title = "Граница просадки",
                           Color = OxyColors.Black,
                           LineStyle = LineStyle.Dash,
                           TrackerFormatString = trackerFormatString
                         };

      Diagram.Axes.Add(_absElevationAxis);
      Diagram.Axes.Add(_relativeSubsidenceAxis);
      Diagram.Series.Add(_relativeSubsidence);
      Diagram.Series.Add(_subsidenceBound);
    }

    #region Свойства

    public PlotModel Diagram { get; private set; }

    #endregion

    #region Методы

    public void Redraw(Calculation calculationResult)
    {
      _relativeSubsidence.Points.Clear();
      _subsidenceBound.Points.Clear();
      Diagram.Annotations.Clear();

      var minElevation = 0.0;
      var startSubsidence = 0.0;
      // isElevation is the sign applied to layer depths: +1 turns a depth into an elevation below
      // the start (start − depth), and −1 turns it into a depth below the start (start + depth).
      var isElevation = -1.0;
      if (calculationResult.GetStartAbsElevation(ref startSubsidence))
      {
        isElevation = 1;
        _absElevationAxis.Title = "Абс. отметка";
        _absElevationAxis.Unit = "м";
        _absElevationAxis.StartPosition = 0;
        _absElevationAxis.EndPosition = 1;
      }
      else
      {
        _absElevationAxis.Title = "Глубина";
        _absElevationAxis.Unit = "м";
        // Start 1 and end 0 flip the vertical axis, so larger depths are drawn lower.
        _absElevationAxis.StartPosition = 1;
        _absElevationAxis.EndPosition = 0;
      }
      if (calculationResult.CalculationLayers.Count() != 0)
      {
        // Bottom of the column: a start of 150 m and a deepest layer at 12 m give 138 in elevation
        // mode, while depth mode with a start of 0 gives 12, which becomes the axis maximum below.
        minElevation = startSubsidence - isElevation * calculationResult.CalculationLayers.Max(layer => layer.Depth);

        // Both limits include 0.01 so the boundary line stays inside the axis, and each is then
        // widened by 5% of itself; layer values of 0.004 and 0.02 give limits of 0.0038 and 0.021.
        _relativeSubsidenceAxis.Minimum =
          Math.Min(calculationResult.CalculationLayers.Min(layer => layer.RelativeSubsidenceAtHydrostaticPressure),
                   0.01);
        _relativeSubsidenceAxis.Minimum -= _relativeSubsidenceAxis.Minimum * 0.05;
        _relativeSubsidenceAxis.Maximum =
          Math.Max(calculationResult.CalculationLayers.Max(layer => layer.RelativeSubsidenceAtHydrostaticPressure),
                   0.01);
        _relativeSubsidenceAxis.Maximum += _relativeSubsidenceAxis.Maximum * 0.05;

        CalculationLayer prevLayer = null;
        foreach (var currLayer in calculationResult.CalculationLayers)
        {
          // Each layer spans from the previous layer's Depth (or the start for the first layer) to
          // its own Depth, so its two points draw one step of the profile.
          var y = prevLayer != null ? startSubsidence - isElevation * prevLayer.Depth : startSubsidence;
          if (currLayer.IsCalcSubsidence && currLayer.IsValid)
          {
            var relSub = currLayer.RelativeSubsidenceAtHydrostaticPressure;
            _relativeSubsidence.Points.Add(new DataPoint(relSub, y));
            _relativeSubsidence.Points.Add(new DataPoint(relSub, startSubsidence - isElevation * currLayer.Depth));
          }
          else
          {
            // Layers that are not calculated or not valid are drawn at zero, which keeps the
            // profile continuous.
            _relativeSubsidence.Points.Add(new DataPoint(0, y));
            _relativeSubsidence.Points.Add(new DataPoint(0, startSubsidence - isElevation * currLayer.Depth));
          }

          prevLayer = currLayer;
        }
      }
      else
      {
        _absElevationAxis.Minimum = _absElevationAxis.Maximum = 0;
        // 0.0105 is the 0.01 boundary plus the same 5% margin used when layers exist.
        _relativeSubsidenceAxis.Maximum = 0.0105;
        _relativeSubsidenceAxis.Minimum = 0;
      }

      // With no layers minElevation is still 0, so the vertical axis spans between 0 and the start
      // value.
      if (isElevation > 0)
      {
        _absElevationAxis.Minimum = minElevation;
        _absElevationAxis.Maximum = startSubsidence;
      }
      else
      {
        _absElevationAxis.Minimum = startSubsidence;
        _absElevationAxis.Maximum = minElevation;
      }

      // The boundary spans the whole vertical axis at relative subsidence 0.01, the same threshold
      // SelectIgesViewModel uses to treat an ИГЭ as subsiding.
      _subsidenceBound.Points.Add(new DataPoint(0.01, _absElevationAxis.Minimum));
      _subsidenceBound.Points.Add(new DataPoint(0.01, _absElevationAxis.Maximum));

      // Passing true makes OxyPlot re-read the series data rather than only repaint.
      Diagram.InvalidatePlot(true);
    }

    #endregion
  }
}
