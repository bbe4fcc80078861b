/*
 * Computes soil-extract chloride in mg-eqv/L as the AgNO3 titration volume times its
 * concentration, scaled by the SoilInputs extraction factor. UpdateParams creates CommonParams
 * before the base runs, because OnCalcResults uses it without a check.
 */
using System;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil
{
    public sealed class ClSoilCalc : ClBaseCalc, ISoilInputs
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
            // Cleared first, so the result stays empty when the parameters are zero; a null
            // product, meaning some operand is missing, also skips setting it.
            ion.ResulMgLitr = null;

            if (CommonParams.HasBaseParamsNotZeroValues(ProbeVol))
            {
                var tmpConc = AgNo3TitrVolume * AgNo3Concentration;
                var exp = CommonParams.CalcExpression(ProbeVol);

                var res = tmpConc * exp;
                if (res != null)
                {
                    ion.SetResultInUnit(res, ChemistryResult.Units.MgEqvLitr);
                }
            }
        }
    }
}
