/*
 * Computes HCO3 and CO3 from two HCl titration volumes, the concentration and ProbeVol.
 */
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water
{
    public sealed class Hco3Co3WaterCalc : Hco3Co3BaseCalc
    {
        protected override void OnCalcResults()
        {
            var ionHco3 = Hco3Result.Value;
            var ionCo3 = Co3Result.Value;
            ionHco3.ResulMgLitr = null;
            ionCo3.ResulMgLitr = null;
            if (!MathUtils.IsNotZero(ProbeVol)) return;
            // A missing CO3 volume counts as 0 here but makes CO3 null below; e.g. concentration
            // 0.1, volumes 6 and 1 and ProbeVol 100 give HCO3 5 and CO3 2.
            var calc = (HclTitrHco3Volume - (HclTitrCo3Volume ?? 0)) * HclConcentration * 1000 / ProbeVol;
            if (calc != null) ionHco3.SetResultInUnit(calc);
            const double k = 2.0;
            var calc1 = k * HclConcentration * HclTitrCo3Volume * 1000 / ProbeVol;
            if (calc1 != null) ionCo3.SetResultInUnit(calc1);
        }
    }
}
