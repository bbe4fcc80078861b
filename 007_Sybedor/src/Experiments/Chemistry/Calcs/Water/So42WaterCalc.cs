/*
 * Computes SO4 as sediment weight minus tigel tare weight, times 0.4115 and one million over
 * ProbeVol, stored in the MgLitr unit; e.g. a difference of 0.01 over 100 gives 41.15.
 */
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water
{
    public sealed class So42WaterCalc : So42BaseCalc
    {
        protected override void OnCalcResults()
        {
            var result = Result.Value;
            result.ResulMgLitr = null;
            if (!MathUtils.IsNotZero(ProbeVol) || DeviceData == null) return;
            var calc = (TigelWeightWithSediment - DeviceData.Weight) * 0.4115 * 1000 * 1000 / ProbeVol;
            if (calc != null) result.SetResultInUnit(calc, ChemistryResult.Units.MgLitr);
        }
    }
}
