using System;

using Common.Utils;

using JetBrains.Annotations;

namespace Sybedor.Calculates;

/// <remarks>Значения взяты из свода правил</remarks>
[UsedImplicitly]
public sealed class KmCalculation
{
    /// <summary>
    /// One shared instance per process, built on first use.
    /// </summary>
    private static readonly Lazy<KmCalculation> LazyInstance = new(() => new());

    private readonly BilinearInterpolation _interpolation;

    private KmCalculation()
    {
        // x is Cf from 1.3e6 to 2.5e6, y is soil temperature from -10 to -1; each z row is one
        // temperature.
        double[] x = { 1.3e6, 1.7e6, 2.1e6, 2.5e6 };
        double[] y = { -10, -8, -6, -4, -2, -1 };
        double[,] z =
        {
            { 1.8, 1.6, 1.4, 1.2 },
            { 2.5, 2.2, 1.9, 1.6 },
            { 3, 2.6, 2.3, 2.1 },
            { 3.7, 3.2, 2.8, 2.5 },
            { 5.2, 4.5, 4, 3.7 },
            { 6.8, 5.9, 5.3, 5 }
        };
        _interpolation = new(x, y, z, BilinearInterpolation.BoundType.LeftClosedRightClosed |
                                      BilinearInterpolation.BoundType.TopClosedBottomClosed);
    }

    public static KmCalculation Instance => LazyInstance.Value;

    /// <summary>
    /// Вычисляет коэффициент Km
    /// </summary>
    /// <param name="cf">Деформационная характеристика грунта (Cf)</param>
    /// <param name="t">Температура грунта</param>
    /// <returns>Km</returns>
    public double? KmGet(double? cf, double? t)
    {
        // Must match the first and last x values of the grid, because they are used to clamp Cf.
        const double fromCf = 1.3e6;
        const double toCf = 2.5e6;

        if (t is not { } t2 || cf is not { } cf2)
        {
            return null;
        }
        if (MathUtils.RangeLeftClosedRightClosed(t2, -10, -1) &&
            MathUtils.RangeLeftClosedRightClosed(cf2, fromCf, toCf))
        {
            return _interpolation.GetValue(cf2, t2);
        }
        // Out-of-range temperature is clamped to the nearest table edge before Cf is checked, so
        // Cf is clamped to the grid edge here as well.
        if (t < -10)
        {
            return _interpolation.GetValue(Math.Clamp(cf2, fromCf, toCf), -10);
        }
        if (t > -1)
        {
            return _interpolation.GetValue(Math.Clamp(cf2, fromCf, toCf), -1);
        }
        // Reached only with temperature inside -10..-1; Cf is then clamped to the grid edge.
        if (cf > toCf)
        {
            return _interpolation.GetValue(toCf, t2);
        }
        if (cf < fromCf)
        {
            return _interpolation.GetValue(fromCf, t2);
        }
        // Cf above range with t above -1 has already returned through the t > -1 branch.
        if (cf > toCf && t > -1)
        {
            return _interpolation.GetValue(toCf, -1);
        }
        return null;
    }
}
