/*
 * Computes soil-extract HCO3- and CO3 2- in mg-eqv/L from HCl titration volumes, scaled by the
 * SoilInputs extraction factor. UpdateParams creates CommonParams before delegating, because
 * OnCalcResults uses it without a check.
 */
using System;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil
{
    public sealed class Hco3Co3SoilCalc : Hco3Co3BaseCalc, ISoilInputs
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
            var ionHco3 = Hco3Result.Value;
            var ionCo3 = Co3Result.Value;
            ionHco3.ResulMgLitr = ionCo3.ResulMgLitr = null;

            if (CommonParams.HasBaseParamsNotZeroValues(ProbeVol))
            {
                const double conc2Value = 2.0;// Взят как константа так как для HCO3 и CO3 единицы не приводятся к мг/мг-экв
                var exp = CommonParams.CalcExpression(ProbeVol);

                // The CO3 share of the titrant is subtracted, and a missing CO3 volume counts as 0
                // here, e.g. 0.02 × (5 − 1) = 0.08 before scaling.
                var tmpConc = HclConcentration * (HclTitrHco3Volume - HclTitrCo3Volume.GetValueOrDefault());
                var hco3 = tmpConc * exp;
                if (hco3 != null)
                {
                    ionHco3.SetResultInUnit(hco3, ChemistryResult.Units.MgEqvLitr);
                }

                // Unlike the HCO3 line, a missing CO3 volume makes this null, so in that case only
                // HCO3 gets set.
                tmpConc = conc2Value * HclConcentration * HclTitrCo3Volume;
                var co3 = tmpConc * exp;
                if (co3 != null)
                {
                    ionCo3.SetResultInUnit(co3, ChemistryResult.Units.MgEqvLitr);
                }
            }
        }
    }
}
