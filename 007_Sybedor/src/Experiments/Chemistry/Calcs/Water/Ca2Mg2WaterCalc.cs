/*
 * Computes Ca2 and Mg2 from TrilB titration volumes, taking Mg2 from the combined titration minus
 * the Ca2 titration.
 */
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water
{
    public sealed class Ca2Mg2WaterCalc : Ca2Mg2BaseCalc
    {
        protected override void OnCalcResults()
        {
            var ca2 = Ca2Result.Value;
            var mg2 = Mg2Result.Value;
            ca2.ResulMgLitr = null;
            mg2.ResulMgLitr = null;
            if (!MathUtils.IsNotZero(ProbeVol)) return;
            var calc = TrilBtitrCa2Volume * TrilBConcentration * 1000 / ProbeVol;
            if (calc != null) ca2.SetResultInUnit(calc);
            // Example: concentration 0.05, volumes 6 and 4 and ProbeVol 100 give Mg2 =
            // (6-4)*0.05*1000/100 = 1.
            var calc1 = (TrilBtitrCa2Mg2Volume - TrilBtitrCa2Volume) * TrilBConcentration * 1000 / ProbeVol;
            if (calc1 != null) mg2.SetResultInUnit(calc1);
        }
    }
}
