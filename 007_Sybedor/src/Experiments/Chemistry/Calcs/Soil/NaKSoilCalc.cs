/*
 * Fills the Na+K result in mg-eqv/L for soil, either from measured Na and K or, when neither
 * exists, as the remainder of the ion balance. Inputs must be set before CalcResults, which
 * dereferences it.
 */
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil
{
    public sealed class NaKSoilCalc : NaKBaseCalc
    {
        #region Properties

        [XmlIgnore]
        public IChemSoilCalcsInputs Inputs { private get; set; }

        #endregion

        #region Methods

        public override void CalcResults()
        {
            Result.Value.ResulMgLitr = null;

            var na = Inputs.Na.Value.GetResultInUnit(ChemistryResult.Units.MgEqvLitr);
            var k = Inputs.K.Value.GetResultInUnit(ChemistryResult.Units.MgEqvLitr);
            double res;
            // One measured ion is enough, and the missing one counts as 0.
            if ((na != null) || (k != null))
            {
                res = na.GetValueOrDefault() + k.GetValueOrDefault();
            }
            else
            {
                var anSum = Inputs.CalcAnSumInUnit(ChemistryResult.Units.MgEqvLitr).GetValueOrDefault();
                var ca2 = Inputs.Ca2Mg2.Ca2Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqvLitr).GetValueOrDefault();
                var mg2 = Inputs.Ca2Mg2.Mg2Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqvLitr).GetValueOrDefault();
                var fe = Inputs.Fe.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqvLitr).GetValueOrDefault();
                // Anion sum minus cations, e.g. 10 − (4 + 2 + 0) = 4; each missing term counts as
                // 0.
                res = anSum - (ca2 + mg2 + fe);
            }

            // A zero result is not stored, which leaves the value cleared above.
            if (!MathUtils.IsZero(res))
            {
                Result.Value.SetResultInUnit(res, ChemistryResult.Units.MgEqvLitr);
            }
        }

        #endregion
    }
}
