/*
 * Computes dry residue as the cup weight with residue minus the tare weight, times one million
 * over ProbeVol; e.g. a difference of 0.05 over 100 gives 500.
 */
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water
{
    public sealed class DryResidueWaterCalc: DryResidueBaseCalc
    {
        protected override void OnCalcResults()
        {
            Result.Value = null;
            if (!MathUtils.IsNotZero(ProbeVol) || DeviceData == null) return;
            Result.Value = (CupWeightWithResidue - DeviceData.Weight) * 1000 * 1000 / ProbeVol;
        }
    }
}
