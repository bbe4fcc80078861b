/*
 * Returns the Mk criterion for a clayey soil from its void ratio e, using one of six
 * one-dimensional tables chosen by soil type (sandy loam, loam or clay) and by which of the two
 * rule sets the flag selects. The tables are built once inside a lazily created singleton and are
 * only read afterwards, so repeated calls share them.
 */
using System;

using Common.Utils;

using Sybedor.Calculates.SoilClassification.Types;

using JetBrains.Annotations;

using EnumTypes = Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types;

namespace Sybedor.Calculates;

/// <remarks>Используется интерполяция из таблиц, приведенных в нормах</remarks>
[UsedImplicitly]
internal sealed class MkCalculator
{
    private static readonly Lazy<MkCalculator> LazyInstance = new(() => new());

    /// <summary>
    /// Each table pairs void ratio e (first array) with Mk (second); this one gives 3.5 at e = 0.65
    /// and 3 at e = 0.75, so e = 0.7 lands at 3.25 when interpolated linearly between those
    /// neighbours.
    /// </summary>
    private readonly LinearInterpolation _sandyLoam22133302011 =
        new(new[] { 0.45d, 0.55d, 0.65d, 0.75d, 0.85d }, new[] { 4d, 4d, 3.5d, 3d, 2d });

    private readonly LinearInterpolation _loam22133302011 = new(new[]
    {
        0.45d, 0.55d, 0.65d, 0.75d, 0.85d, 0.95d, 1.05d
    }, new[] { 5d, 5d, 4.5d, 4d, 3d, 2.5d, 2d });

    /// <summary>
    /// The clay tables start at e = 0.65 rather than 0.45, while both loam tables run on to e =
    /// 1.05.
    /// </summary>
    private readonly LinearInterpolation _clay22133302011 =
        new(new[] { 0.65d, 0.75d, 0.85d, 0.95d, 1.05d }, new[] { 6d, 6d, 5.5d, 5d, 4.5d });

    private readonly LinearInterpolation _sandyLoam22133302016 =
        new(new[] { 0.45d, 0.55d, 0.65d, 0.75d, 0.85d }, new[] { 2.8d, 2.8d, 2.5d, 2.1d, 1.4d });

    private readonly LinearInterpolation _loam22133302016 = new(new[]
    {
        0.45d, 0.55d, 0.65d, 0.75d, 0.85d, 0.95d, 1.05d
    }, new[] { 3d, 3d, 2.7d, 2.4d, 1.8d, 1.5d, 1.2d });

    /// <summary>
    /// Every 2016 table holds lower values than its 2011 counterpart at each listed e, for example
    /// 2.4 against 6 for clay at e = 0.65.
    /// </summary>
    private readonly LinearInterpolation _clay22133302016 =
        new(new[] { 0.65d, 0.75d, 0.85d, 0.95d, 1.05d }, new[] { 2.4d, 2.4d, 2.2d, 2d, 1.8d });

    private MkCalculator()
    { 
    }

    public static MkCalculator Instance => LazyInstance.Value;

    /// <summary>Вычисляет критерий Mk</summary>
    /// <param name="type">Дисперсионный тип</param>
    /// <param name="e">Коэффициент пористости</param>
    /// <param name="il">Показатель текучести</param>
    /// <param name="useSp22133302011">
    /// Использовать значения из СП 22.13330.2011 (или старше)
    /// </param>
    /// <returns>Расчетное значение</returns>
    public double? Mk(EnumTypes type, double? e, double? il, bool useSp22133302011 = true)
    {
        // A missing e or il, or an unclassified type, gives null before any table is consulted.
        if (type == EnumTypes.None || e is not { } e2 || il is not { } il2)
        {
            return null;
        }
        switch (type)
        {
            case EnumTypes.SandyLoam:
                // True, the default, picks the 2011 table and false the 2016 one; the same choice
                // repeats for loam and clay.
                return useSp22133302011
                    ? _sandyLoam22133302011.Calculate(e2)
                    : _sandyLoam22133302016.Calculate(e2);
            case EnumTypes.Loam:
                return useSp22133302011 ? _loam22133302011.Calculate(e2) : _loam22133302016.Calculate(e2);
            case EnumTypes.Clay:
                return useSp22133302011 ? _clay22133302011.Calculate(e2) : _clay22133302016.Calculate(e2);
            // Sand, peat and any other dispersive type have no table and yield null.
            default:
                return null;
        }
    }
}
