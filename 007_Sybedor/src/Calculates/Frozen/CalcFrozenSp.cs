/*
 * Computes thermal and phase-change properties of one soil probe, choosing between frozen and
 * thawed formulas by Probe.Frozen. The constructor builds helpers that share the same probe:
 * CalcCfCthSp serves Cf and Cth, GroundStateSp supplies the frozen state, and CalcLambdaSp
 * receives both the probe and that state object. Frozen branches call GroundState.State() anew on
 * each property read. Thawed branches read W, Pd and chemistry straight from the probe. Tbf
 * creates a fresh CalcTbfSp on every access.
 */
using Common.Utils;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization;
using Sybedor.Experiments.PhysicalFrozen.Wtot;
using Sybedor.Logs;
using Sybedor.Probes;

namespace Sybedor.Calculates.Frozen;

/// <summary>
/// Рассчет мерзлого грунта
/// </summary>
public class CalcFrozenSp
{
    /// <summary>
    /// Рассчет мерзлого грунта
    /// </summary>
    /// <param name="probe">Зонд</param>
    public CalcFrozenSp(SoilProbe probe)
    {
        Probe = probe;
        CfCthSp = new(Probe);
        GroundState = new(Probe);
        // GroundState has to exist before this line because the lambda calculator is handed that
        // same instance.
        Lambda = new(Probe, GroundState);
    }

    private SoilProbe Probe { get; set; } = null!;

    public CalcLambdaSp? Lambda { get; private set; }
    public CalcCfCthSp CfCthSp { get; private set; } = null!;

    private GroundStateSp GroundState { get; set; } = null!;

    /// <summary>
    ///     Рассчитывает  Cf
    /// </summary>
    public double? Cf() => CfCthSp.Cf();

    public Tbf? Tbf
    {
        get
        {
            var tbf = new CalcTbfSp(Probe);
            // CpsFrozen is passed whether or not the probe is frozen.
            return tbf.Tbf(Probe.CpsFrozen);
        }
    }

    public double? TbfValue => Tbf?.Value;

    public double? Cps
    {
        get
        {
            if (Probe.Frozen)
            {
                return GroundState.State()?.Cps;
            }

            // если так грунт оттаял
            // ReSharper disable once UseNullPropagation
            var salt = Probe.Chemistry == null ? 0 : Probe.Chemistry.DegreeSalinity;
            // Missing chemistry and a missing salinity degree both count as zero salt.
            salt ??= 0;

            var w = Probe.W;
            if (w == null)
            {
                return null;
            }

            // соленость
            // массовая доля соли, от массы влаги в грунте
            var s = salt.Value;

            // Суммарная объемная влажность
            // ReSharper disable once MergeConditionalExpression
            var uion = w == null ? (double?)null : 100 * w;

            // ReSharper disable once MergeConditionalExpression
            var itot = uion == null ? (double?)null : s + uion;

            if (itot == null)
            {
                return null;
            }

            // Thawed Cps is salt / (salt + 100 * W); for example, salt 1 and W 0.2 give 1 / (1 +
            // 20) ≈ 0.0476.
            return salt.Value / itot;
        }
    }

    public double? CpsW
    {
        get
        {
            var state = GroundState.State();

            return state?.CpsW;
        }
    }

    public double? Itot
    {
        get
        {
            var props = GroundState.State();
            return props?.Itot;
        }
    }

    public double? Ww
    {
        get
        {
            if (Probe.Frozen)
            {
                var state = GroundState.State();
                var wfr = state?.Ww;

                // With a measured total frozen moisture present, the state's Ww is capped by it.
                if (Probe.WtotFrozen != null)
                {
                    var wfr2 = Probe.WtotFrozen.Result!.Value;

                    // A null wfr makes the comparison false, so null is returned rather than wfr2.
                    return wfr > wfr2 ? wfr2 : wfr;
                }
                else
                {
                    return wfr;
                }
            }
            else
            {
                return Probe.W;
            }
        }
    }

    public double? Cth() => CfCthSp.Cth();


    /// <summary>
    /// Коэффициент теплопроводности
    /// </summary>
    public double? Lambdaf()
    {
        return Probe.Frozen
            ? Lambdaf_Frozen()
            : Lambdaf_Thawed();
    }

    /// <summary>
    /// Коэффициент теплопроводности
    /// </summary>
    private double? Lambdaf_Frozen()
    {
        return Lambda.Lambdaf_Frozen();
    }

    /// <summary>
    /// Коэффициент теплопроводности
    /// </summary>
    private double? Lambdaf_Thawed()
    {
        return Lambda.Lambdaf_Thawed();
    }

    /// <summary>
    /// Ланбда котейший
    /// </summary>
    public double? LambdaTh()
    {
        return Probe.Frozen
            ? LambdaTh_Frozen()
            : LambdaTh_Thawed();
    }

    private double? LambdaTh_Frozen()
    {
        return Lambda.LambdaTh_Frozen();
    }

    private double? LambdaTh_Thawed()
    {
        return Lambda.LambdaTh_Thawed();
    }

    public double? Lv()
    {
        return Probe.Frozen
            ? LvFrozen()
            : LvThawed();
    }

    // Удельная теплота фазовых превращений грунта
    public double? LvFrozen()
    {
        var wtot = Probe.WtotFrozen;

        if (wtot == null || wtot.Result == null)
        {
            return null;
        }

        var state = GroundState.State();

        if (state == null)
        {
            return null;
        }

        // In the cooled state the whole WtotFrozen counts: Wtot 0.3 and PdFrozen 1.6 give 335000 *
        // 0.3 * 1.6 * 1000 = 160,800,000.
        if (state.T == TemperatureState.Cooled)
        {
            var lv = 335000d;

            var b1 = lv * wtot.Result.Value;

            var pden1 = Probe.PdFrozen;

            return b1 * pden1 * 1000;
        }

        var pden2 = Probe.PdFrozen;

        var w2 = Probe.WwFrozen;

        if (w2 == null)
        {
            return null;
        }
        // Otherwise only the moisture above WwFrozen changes phase: Wtot 0.3, Ww 0.1 and PdFrozen
        // 1.6 give 335000 * 0.2 * 1600 = 107,200,000.
        var lv2 = 335000d;

        var a = (lv2 * (wtot.Result.Value - w2.Value));
        var a2 = pden2 * 1000;

        return a * a2;
    }

    // Удельная теплота фазовых превращений грунта
    public double? LvThawed()
    {
        // The thawed case uses the whole moisture W and the thawed density Pd, and returns null
        // when W is missing.
        var w = Probe.W;

        if (w == null)
        {
            return null;
        }

        var lv = 335000d;

        var b = lv * w;

        var pden = Probe.Pd;

        return b * pden * 1000;
    }
}
