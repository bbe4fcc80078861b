/*
 * Builds a Tbf result for a probe. For peat it fills only TorfValue. For other soils it sets a
 * soil-type constant A and a salinity factor B, then computes NotTorfValue = A - B * (53 * cps +
 * 40 * cps²). Peaty soils get both values. Tbf_Torf takes moisture from WtotFrozen when the probe
 * is frozen and from W when it is thawed, then reads it from one of two moisture curves.
 */
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization;
using Sybedor.Probes;
using System;

namespace Sybedor.Calculates.Frozen;

/// <summary>
/// Вычисления Tbf
/// </summary>
internal class CalcTbfSp
{
    public CalcTbfSp(SoilProbe probe)
    {
        Probe = probe;
    }

    private SoilProbe Probe { get; set; }

    private static readonly LinearInterpolation TbfSlightlyDecomposed = new([1.64, 3.27, 5.9, 7.3], [-0.35, -0.25, -0.16, -0.14]);

    private static readonly LinearInterpolation TbfFairDecomposed = new([0.9, 3.5], [-0.2, -0.13]);

    public double? Tbf_Torf()
    {
        if (Probe.IsPeat() || Probe.IsPeated)
        {
            double? w = null;
            if (Probe.Frozen)
            {
                if (Probe.WtotFrozen != null)
                    w = Probe.WtotFrozen.Result!.Value;
            }
            else
            {
                if (Probe.W != null) w = Probe.W;
            }

            // Without moisture no peat value can be read, so the result is null.
            if (w == null)
            {
                return null;
            }

            // Степень разложения (Id)
            if (Probe.Ir is { PeatType: Experiments.Organical.Ir.IrPeatType.UplandPeat })
            {
                var peat = Probe.GetPeatByDdp();
                if (peat is { Type: PeatByDdp.Properties.SlightlyDecomposed })
                {
                    // слаборазложившийся почва
                    return TbfSlightlyDecomposed.Calculate(w.Value);
                }
            }
            // худо-бедно разложившийся культ/низ
            return TbfFairDecomposed.Calculate(w.Value);
        }

        return null;
    }

    public Tbf? Tbf(double? cps)
    {
        // A null probe yields no result at all.
        if (Probe == null)
        {
            return null;
        }

        // Pure peat returns at once, so A, B and NotTorfValue stay unset.
        if (Probe.IsPeat())
        {
            return new Tbf
            {
                TorfValue = Tbf_Torf()
            };
        }

        var tbf = new Tbf();

        if (Probe.IsPeaty())
        {
            tbf.TorfValue = Tbf_Torf();
        }

        // супесь
        if (Probe.IsSandyLoam())
        {
            tbf.A = -0.15;
        }
        // суглинок
        else if (Probe.IsLoam())
        {
            tbf.A = -0.2;
        }
        // глина
        else if (Probe.IsClay())
        {
            tbf.A = -0.25;
        }
        // песок
        else if (Probe.IsSand())
        {
            tbf.A = -0.1;
        }


        // Unsalted soil gets B = 0, which makes NotTorfValue equal to A.
        if (!IsSalted)
        {
            tbf.B = 0;
        }
        else
        {
            // A salted soil whose salinization type is neither continental nor marine leaves B
            // unassigned.
            switch (Probe.Chemistry?.Salinization?.FrozenSalinizationTypeResult)
            {
                // континентально-засоленный грунт
                case SalinizationDegree.FrozenSalinizationType.Continental:
                    tbf.B = 0.85;
                    break;
                // морской осушенный грунт
                case SalinizationDegree.FrozenSalinizationType.Marine:
                    tbf.B = 1;
                    break;
            }
        }

        cps ??= 0;

        // Example: loam (A = -0.2), continental salinity (B = 0.85) and cps 0.01 give 53 * 0.01 +
        // 40 * 0.0001 = 0.534, and -0.2 - 0.85 * 0.534 = -0.6539.
        tbf.NotTorfValue = tbf.A - tbf.B * (53 * cps + 40 * Math.Pow(cps.Value, 2));

        return tbf;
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
            // Same rule as in the table-based calculator: a degree of 0.5 or more counts as
            // salted, and a missing one counts as 0.
            return !(saltd < saltLimit);
        }
    }
}
