/*
 * Computes Cl as AgNo3 volume times concentration times 1000 over ProbeVol. The old value is
 * cleared first and stays null when ProbeVol fails the zero check or an input is null.
 */
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water
{
    public sealed class ClWaterCalc : ClBaseCalc
    {
        protected override void OnCalcResults()
        {
            var result = Result.Value;
            result.ResulMgLitr = null;
            if (!MathUtils.IsNotZero(ProbeVol)) return;
            var calc = AgNo3TitrVolume * AgNo3Concentration * 1000 / ProbeVol;
            if (calc != null) result.SetResultInUnit(calc);
        }
    }
}
