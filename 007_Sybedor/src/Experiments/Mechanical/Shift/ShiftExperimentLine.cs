/*
 * Fits a straight line of the selected shear value T against pressure P over the experiment's
 * measures. The intercept is exposed as C and the arc tangent of the slope as Phi. The fit is
 * cached and redone only on the first Trend read after NeedReCalculate, so callers must call that
 * method after the measures change.
 */
using System;
using System.Linq;
using Common.Utils;

namespace Sybedor.Experiments.Mechanical.Shift;

/// <summary>
/// Линия зависимости сдвигающего напряжения от давления.
/// </summary>
public sealed class ShiftExperimentLine
{
    private readonly ShiftExperiment.ShiftExperimentData _shiftExperimentData;
    private readonly Func<ShearMeasure, double?> _tSelector;

    private Trend _trend;

    private Trend Calculate()
    {
        var shearMeasures = _shiftExperimentData.CollectionData;

        if (shearMeasures == null)
            return null;

        return LinearRegression.SquareRegression(shearMeasures.Select(data =>
        {
            var t = _tSelector(data);
            // Measures missing P or the selected value yield null points rather than being
            // filtered out here.
            if (!data.P.HasValue || !t.HasValue) 
                return null;
            
            return new Point2D { X = data.P.Value, Y = t.Value };
        }));
    }

    public ShiftExperimentLine(ShiftExperiment.ShiftExperimentData shiftExperimentData, Func<ShearMeasure, double?> tSelector)
    {
        _shiftExperimentData = shiftExperimentData;
        _tSelector = tSelector;
    }

    /// <summary>
    /// Starts true, so Trend returns null until NeedReCalculate has been called once.
    /// </summary>
    private bool _calculated = true;

    public void NeedReCalculate()
    {
        _calculated = false;
    }

    public Trend Trend
    {
        get
        {
            if (!_calculated)
            {
                _trend = Calculate();
                _calculated = true;
            }
            return _trend;
        }
    }

    public double? C => Trend?.Intercept;

    public double? Phi => Trend?.Slope.AtanInDegree();
}
