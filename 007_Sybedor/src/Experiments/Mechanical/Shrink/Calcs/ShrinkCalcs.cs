/*
 * Computes shrink ratios as 1 − value/value0 and moisture as weight/weight0 − 1, giving null for
 * missing or non-positive inputs.
 */
namespace Sybedor.Experiments.Mechanical.Shrink.Calcs;

public static class ShrinkCalcs
{
    /// <summary>
    /// Also null when value exceeds value0; for example, diameter 38 against 40 gives 1 − 0.95 =
    /// 0.05.
    /// </summary>
    private static double? CalcValues(double? value, double? value0)
    {
        return value is > 0 && value0 is > 0
            ? (value > value0 ? null : (value.HasValue && value0.HasValue ? 1 - value/value0 : null))
            : null;
    }

    public static double? DeltaDiameter(double? diameter, double? diameter0)
    {
        return CalcValues(diameter, diameter0);
    }

    public static double? DeltaHeight(double? height, double? height0)
    {
        return CalcValues(height, height0);
    }

    public static double? DeltaVolume(double? volume, double? volume0)
    {
        return CalcValues(volume, volume0);
    }

    /// <summary>
    /// Null when weight is below weight0; for example, 12 against 10 gives 0.2.
    /// </summary>
    public static double? W(double? weight, double? weight0)
    {
        return weight is > 0 && weight0 is > 0
            ? (weight < weight0 ? null : (weight.HasValue && weight0.HasValue ? weight / weight0 - 1 : null))
            : null;
    }
}
