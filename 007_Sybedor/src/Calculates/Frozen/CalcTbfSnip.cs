/*
 * Gives Tbf from a table keyed by soil type and CpsFrozen. Unsalted coarse soils and unsalted sand
 * return 0. All other cases pair a shared Cps grid with a column for the soil type, and loam and
 * clay share one column. Any other soil type gives null.
 */
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Types;
using Sybedor.Probes;

namespace Sybedor.Calculates.Frozen;

/// <summary>
/// Вычисления Tbf
/// СНиП_2.02.04-88 табл.Б.8
/// </summary>
public class CalcTbfSnip
{
    public CalcTbfSnip(SoilProbe probe)
    {
        Probe = probe;
    }

    private SoilProbe Probe { get; set; }

    public double? Tbf
    {
        get
        {
            var soilType = Probe.ClassificationHolder.GetDispersiveSoilType();
            // Salted sand skips this early return and uses the sand column.
            if (!IsSalted && (soilType.IsLargeSoil() || soilType == DispersiveSoil.Types.Sand))
            {
                return 0;
            }

            // A missing CpsFrozen is read as 0, the first grid point.
            var cps = Probe.CpsFrozen ?? 0;

            return soilType switch
            {
                DispersiveSoil.Types.Sand => CpsForTbf.Calculate(cps, SandyTbf),
                DispersiveSoil.Types.SandyLoam => CpsForTbf.Calculate(cps, LoamyTbf),
                DispersiveSoil.Types.Loam => CpsForTbf.Calculate(cps, ClaylikeTbf),
                DispersiveSoil.Types.Clay => CpsForTbf.Calculate(cps, ClaylikeTbf),
                _ => null
            };
        }
    }

    private bool IsSalted
    {
        get
        {
            // ReSharper disable once UseNullPropagation
            var salt = Probe.Chemistry == null ? 0 : Probe.Chemistry.DegreeSalinity;
            salt ??= 0;

            var saltd = salt;
            const double saltLimit = 0.5;
            // A salinity degree of 0.5 or more counts as salted; a missing one counts as 0 and so
            // as unsalted.
            return !(saltd < saltLimit);
        }
    }

    /// <summary>
    /// The six grid points pair by position with the six entries of each column below.
    /// </summary>
    private static readonly LinearInterpolation CpsForTbf = new([0, 0.005, 0.01, 0.02, 0.03, 0.04]);

    private static readonly double[] SandyTbf = [0, -0.6, -0.8, -1.6, -2.2, -2.8];

    private static readonly double[] LoamyTbf = [-0.1, -0.6, -0.9, -1.7, -2.3, -2.9];
    private static readonly double[] ClaylikeTbf = [-0.2, -0.6, -1.1, -1.8, -2.5, -3.2];
}
