/*
 * Computes soluble humus entirely from the linked oxidability calculation's volumes, concentration
 * and ProbeVol; its own ProbeVol is unused, so the constructor turns off its serialization.
 */
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water
{
    public sealed class SolubleHumusCalc : SingleResultCalc<double?, IChemWaterCalcsInputs>
    {
        public SolubleHumusCalc()
        {
            NeedSerializeProbeVol = false;
        }

        protected override void OnCalcResults()
        {
            Result.Value = null;
            var oxidability = Inputs.Oxidability;
            if (oxidability == null || !MathUtils.IsNotZero(oxidability.ProbeVol)) return;

            // Example: oxidability inputs 5.2, 0.2, 0.01 and 100 give 5*0.01*3*1.724*1000/100 =
            // 2.586.
            Result.Value = ((oxidability.KmnO4TitrVol - oxidability.KmnO4IdleTitrVol) * oxidability.KmnO4Concentration * 3 *
                            1.724 * 1000) / oxidability.ProbeVol;
        }
    }
}
