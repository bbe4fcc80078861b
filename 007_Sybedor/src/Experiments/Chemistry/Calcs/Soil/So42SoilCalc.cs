/*
 * Computes soil-extract sulfate as a percentage from the sediment mass in a tigel, scaled by the
 * SoilInputs extraction factor and a fixed ratio. UpdateParams creates CommonParams before
 * delegating, because OnCalcResults uses it without a check.
 */
using System;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil
{
    public sealed class So42SoilCalc : So42BaseCalc, ISoilInputs
    {
        [XmlElement(ElementName = "SoilInputParams")]
        public SoilInputs CommonParams { get; set; }

        public override void UpdateParams(bool isWaterExp, ChemistryResult.Units unit, Func<ChemistryResult.Units, double?> ionSum)
        {
            if (CommonParams == null) CommonParams = new SoilInputs();

            base.UpdateParams(isWaterExp, unit, ionSum);
        }

        protected override void OnCalcResults()
        {
            var ion = Result.Value;
            // Cleared first; the result stays empty when the parameters are zero, the tigel tare
            // is missing or any operand is null.
            ion.ResulMgLitr = null;

            if (CommonParams.HasBaseParamsNotZeroValues(ProbeVol) && DeviceData != null)
            {
                var tmpWeight = TigelWeightWithSediment - DeviceData.Weight;
                var exp = CommonParams.CalcExpression(ProbeVol);

                var res = tmpWeight * exp * 96.064 / 233.404;
                if (res != null)
                {
                    ion.SetResultInUnit(res, ChemistryResult.Units.Perc);
                }
            }
        }
    }


}
