/*
 * Computes soil-extract Ca2+ and Mg2+ in mg-eqv/L from TrilB titration volumes, scaled by the
 * SoilInputs extraction factor. UpdateParams creates CommonParams before delegating to the base,
 * because OnCalcResults uses it without a null check.
 */
using System;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil
{
    public sealed class Ca2Mg2SoilCalc : Ca2Mg2BaseCalc, ISoilInputs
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
            var ionCa = Ca2Result.Value;
            var ionMg = Mg2Result.Value;
            // Both results are cleared first, so missing or zero inputs leave them empty rather
            // than stale.
            ionCa.ResulMgLitr = ionMg.ResulMgLitr = null;

            if (CommonParams.HasBaseParamsNotZeroValues(ProbeVol))
            {
                var exp = CommonParams.CalcExpression(ProbeVol);

                // Nullable arithmetic gives null if any volume or the concentration is missing,
                // and the null checks below then skip setting the result.
                var tmpConc = TrilBtitrCa2Volume * TrilBConcentration;
                var ca = tmpConc * exp;
                if (ca != null)
                {
                    ionCa.SetResultInUnit(ca, ChemistryResult.Units.MgEqvLitr);
                }

                // Mg comes from the titrant used beyond the Ca endpoint, e.g. (3.5 − 2) × 0.05 =
                // 0.075 before scaling.
                tmpConc = (TrilBtitrCa2Mg2Volume - TrilBtitrCa2Volume) * TrilBConcentration;
                var mg = tmpConc * exp;
                if (mg != null)
                {
                    ionMg.SetResultInUnit(mg, ChemistryResult.Units.MgEqvLitr);
                }
            }
        }


    }
}
