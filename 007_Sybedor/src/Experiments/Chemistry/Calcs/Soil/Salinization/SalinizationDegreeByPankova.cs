/*
 * Names the salinization type of a sample from HCO3, Ca plus Mg, pH and the anion sum, all read in
 * mg-eq per litre. CalcResults resets Result, gathers the inputs and tries three classifiers in
 * order: neutral, then carbonate, then alkaline. The first two return true when their guard holds,
 * which stops the chain. If no classifier sets a label, Result stays "Не определено".
 */
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization
{
    public sealed class SalinizationDegreeByPankova : BaseSalinizationDegree
    {
        /// <summary>
        /// A pH of exactly 8.5 matches none of the classifiers, because the neutral and carbonate
        /// checks need pH below it and the alkaline check needs pH above it.
        /// </summary>
        private const double PhCheck = 8.5;

        public void CalcResults()
        {
            Result = "Не определено";
            var hco3R = Inputs.Hco3Co3.Hco3Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqvLitr);
            var ca2R = Inputs.Ca2Mg2.Ca2Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqvLitr);
            var mg2R = Inputs.Ca2Mg2.Mg2Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqvLitr);
            var ph = Inputs.Ph.Value;
            var anSum = Inputs.CalcAnSumInUnit(ChemistryResult.Units.MgEqvLitr);
            // Any missing reading, or a failed GetSo42ClParams on the next lines, leaves the
            // default label.
            if (!hco3R.HasValue || !ca2R.HasValue || !mg2R.HasValue || !ph.HasValue || !anSum.HasValue) return;
            double so42, cl;
            if(!GetSo42ClParams(out so42, out cl)) return;
            var ca2Mg2Sum = ca2R.Value + mg2R.Value;
            // anion20Perc is 20% of the anion sum; for example, a sum of 10 gives 2. Most of the
            // tests below compare ions against it.
            var anion20Perc = anSum.Value*0.2;

            if (CalcNeutralSalinization(so42, cl, hco3R.Value, ph.Value, ca2Mg2Sum, anion20Perc)) return;
            if (CalcCarbonAlkalineSalinization(so42, cl, hco3R.Value, ph.Value, ca2Mg2Sum, anion20Perc)) return;
            CalcAlkalineSalinization(so42, cl, hco3R.Value, ph.Value, ca2Mg2Sum, anion20Perc);
        }

        private bool CalcNeutralSalinization(double cl, double so42, double hco3, 
            double ph, double ca2Mg2Sum, double anion20Perc)
        {
            // Example: hco3 1, ca2Mg2Sum 5, pH 7.5 and anion20Perc 2 pass all three tests, so the
            // name comes from the base CalcSalinizationType and GetTypeName.
            if (hco3 < ca2Mg2Sum && ph < PhCheck && hco3 < anion20Perc)
            {
                Result = GetTypeName(CalcSalinizationType(cl, so42));
                return true;
            }
            return false;
        }

        private void CalcAlkalineSalinization(double cl, double so42, double hco3, 
            double ph, double ca2Mg2Sum, double anion20Perc)
        {
            // Both comparisons are strict, so HCO3 equal to ca2Mg2Sum is never alkaline.
            if (!(hco3 > ca2Mg2Sum) || !(ph > PhCheck)) return;
            if (hco3 > anion20Perc)
            {
                // Patterns are tried in order and the first match wins; if none matches, Result
                // keeps its default. Example: hco3 6, cl 3, so42 2.5 and anion20Perc 2 match this
                // first pattern.
                if (hco3 > cl && cl > anion20Perc && hco3 > so42 && so42 > anion20Perc)
                {
                    Result = "Содовый";
                    return;
                }
                if (hco3 > cl && cl > anion20Perc && so42 < anion20Perc)
                {
                    Result = "Хлоридно-содовый";
                    return;
                }
                if (hco3 > so42 && so42 > anion20Perc && cl < anion20Perc)
                {
                    Result = "Сульфатно-содовый";
                    return;
                }
                if (hco3 < cl && so42 < anion20Perc)
                {
                    Result = "Содово-хлоридный";
                    return;
                }
                if (hco3 < so42 && cl < anion20Perc)
                {
                    Result = "Содово-сульфатный";
                    return;
                }
            }
            else if (hco3 < cl && hco3 < so42)
            {
                // Reached when HCO3 is not above 20% of the anions but is below both ions.
                // Whichever of cl and so42 is larger picks the label, and a tie gives the second
                // text.
                Result = cl > so42
                    ? "Хлоридный и сульфатно-хлоридный с участием соды"
                    : "Сульфатный и хлоридно-сульфатный с участием соды";
            }
        }

        private bool CalcCarbonAlkalineSalinization(double cl, double so42, double hco3, 
            double ph, double ca2Mg2Sum, double anion20Perc)
        {
            // HCO3 equal to ca2Mg2Sum passes LessEqual here, although the neutral check needed it
            // strictly below. The method returns true whenever this guard holds, even when no
            // label is set, so the alkaline check is then skipped and Result stays undetermined.
            if (hco3.LessEqual(ca2Mg2Sum) && ph < PhCheck && hco3 > anion20Perc)
            {
                if (hco3 > cl && hco3 > so42)
                {
                    Result = cl > so42
                        ? "Сульфатно-хлоридно-карбонатный"
                        : "Хлоридно-сульфатно-карбонатный";
                }

                return true;
            }
            return false;
        }
    }
}
