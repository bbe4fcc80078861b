/*
 * Computes the Na plus K result in mg-eqv/l. If either Na or K exists, it sums the two; otherwise
 * it derives the result by difference from the other ions.
 */
using Common.Utils;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs.Water
{
    public sealed class NaKWaterCalc : NaKBaseCalc
    {
        [XmlIgnore]
        public IChemWaterCalcsInputs Inputs { private get; set; }

        public override void CalcResults()
        {
            var result = Result.Value;
            result.ResulMgLitr = null;
            double calc;
            var calc1 = Inputs.Na.Value.GetResultInUnit(UsedUnits);
            var calc2 = Inputs.K.Value.GetResultInUnit(UsedUnits);
            if (calc1 != null || calc2 != null) calc = (calc1 ?? 0.0) + (calc2 ?? 0.0);
            else
            {
                // By-difference case: the anion sum minus Ca2, Mg2, Fe, Nh4, Fe2 and Fe3, with
                // missing values taken as 0; e.g. 10 minus 6 minus 1 gives 3.
                var total = Inputs.CalcAnSumInUnit(UsedUnits) ?? 0.0;
                var ca2 = (Inputs.Ca2Mg2.Ca2Result.Value.GetResultInUnit(UsedUnits) ?? 0.0) +
                          (Inputs.Ca2Mg2.Mg2Result.Value.GetResultInUnit(UsedUnits) ?? 0.0);
                var hardness = (Inputs.Fe.Result.Value.GetResultInUnit(UsedUnits) ?? 0.0) +
                    (Inputs.Nh4.Result.Value.GetResultInUnit(UsedUnits) ?? 0.0) +
                    (Inputs.Fe2.Value.GetResultInUnit(UsedUnits) ?? 0.0) + (Inputs.Fe3.Value.GetResultInUnit(UsedUnits) ?? 0.0);
                calc = total - (ca2 + hardness);

            }
            // A zero result returns early and leaves ResulMgLitr cleared.
            if (MathUtils.IsZero(calc)) return;
            Result.Value.SetResultInUnit(calc);
        }
    }
}
