/*
 * Computes soil dry residue as the residue mass in the cup times the SoilInputs extraction factor.
 * InitCalc must run before calculation, because it supplies CommonParams.
 */
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil
{
    public sealed class DryResidueSoilCalc : DryResidueBaseCalc, ISoilInputs
    {
        public void InitCalc(IManualInput inputs)
        {
            UpdateResult(inputs);

            if (CommonParams == null)
            {
                CommonParams = new SoilInputs();
            }
        }

        [XmlElement(ElementName = "SoilInputParams")]
        public SoilInputs CommonParams { get; set; }

        protected override void OnCalcResults()
        {
            // Reset first, so a missing cup tare or zero parameters leave no result.
            Result.Value = null;

            if (CommonParams.HasBaseParamsNotZeroValues(ProbeVol) && DeviceData != null)
            {
                Result.Value = (CupWeightWithResidue - DeviceData.Weight) * CommonParams.CalcExpression(ProbeVol);
            }
        }
    }
}
