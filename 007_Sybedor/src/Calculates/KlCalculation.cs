/*
 * Looks up a coefficient from a fixed table indexed by relative compressibility mt and liquidity
 * index il, both gridded from 0 to 0.6, through a bilinear interpolation built once in a lazily
 * created singleton. KlGet interpolates directly inside the grid, pins some out-of-range inputs to
 * the table edge and returns null for the rest.
 */
using System;

using Common.Utils;

using JetBrains.Annotations;

namespace Sybedor.Calculates;

/// <remarks>Значения взяты из свода правил</remarks>
[UsedImplicitly]
public sealed class KlCalculation
{
    private static readonly Lazy<KlCalculation> LazyInstance = new(() => new());

    private readonly BilinearInterpolation _interpolation;

    private KlCalculation()
    {
        // Columns of z follow these mt values and rows follow the il values below, giving 7 rows
        // of 8; at mt = 0 and at il = 0 every entry is 1.
        double[] x = { 0, 0.05, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6 };
        double[] y = { 0, 0.1, 0.2, 0.3, 0.4, 0.5, 0.6 };
        double[,] z =
        {
            { 1, 1, 1, 1, 1, 1, 1, 1 },
            { 1, 0.97, 0.97, 0.96, 0.95, 0.95, 0.95, 0.95 },
            { 1, 0.93, 0.91, 0.89, 0.88, 0.87, 0.87, 0.86 },
            { 1, 0.88, 0.84, 0.8, 0.78, 0.76, 0.75, 0.74 },
            { 1, 0.81, 0.74, 0.68, 0.65, 0.62, 0.61, 0.6 },
            { 1, 0.72, 0.63, 0.54, 0.49, 0.45, 0.43, 0.42 },
            { 1, 0.65, 0.53, 0.42, 0.36, 0.31, 0.29, 0.28 }
        };
        _interpolation = new(x, y, z, BilinearInterpolation.BoundType.LeftClosedRightClosed |
                                      BilinearInterpolation.BoundType.TopClosedBottomClosed);
    }

    public static KlCalculation Instance => LazyInstance.Value;

    /// <summary>
    /// Вычисляет коэффициент завершения консолидации
    /// </summary>
    /// <param name="mt">Относительная сжимаемость</param>
    /// <param name="il">Показатель текучести</param>
    /// <returns>Коэффициент завершения консолидации или нулл, если коэффициент вычислить невозможно</returns>
    public double? KlGet(double? mt, double? il)
    {
        if (mt is not { } mt2 || il is not { } il2)
        {
            return null;
        }
        if (MathUtils.RangeLeftClosedRightClosed(mt2, 0, 0.6) &&
            MathUtils.RangeLeftClosedRightClosed(il2, 0, 0.6))
        {
            return _interpolation.GetValue(mt2, il2);
        }
        // Any il above 0.75 gives no coefficient.
        if (il > 0.75)
        {
            return null;
        }
        if (mt > 0.6)
        {
            // Example: mt = 0.8 and il = 0.3 read the grid point mt = 0.6, il = 0.3, which is
            // 0.74; il is clamped because it may still be negative here.
            return _interpolation.GetValue(0.6, Math.Clamp(il2, 0, 0.6));
        }
        if (il > 0.6)
        {
            // Reached with il in (0.6, 0.75] and mt at most 0.6.
            return _interpolation.GetValue(mt2, 0.6);
        }
        if (il < 0)
        {
            return _interpolation.GetValue(mt2, 0);
        }
        // Reached only when mt is negative and il lies in [0, 0.6].
        return null;
    }
}
