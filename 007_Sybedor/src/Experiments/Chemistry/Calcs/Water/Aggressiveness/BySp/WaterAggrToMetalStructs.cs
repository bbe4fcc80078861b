/*
 * Rates water toward metal structures in two steps. CalcAggrResult chooses a range from the yearly
 * average temperature, then GetResult rates pH and the summed sulphate and chloride for that
 * range. A temperature at or below 0 gives FirstB4, up to 6 gives SecondB4, and above 6 gives
 * ThirdB4.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public sealed class WaterAggrToMetalStructs : AggrBySp<IWaterAggrInputParams> {
        private string GetResult(ParamRanges range) {
            var ph = Inputs.GetPh();
            var so42 = GetGrLitrResult(Inputs.GetSo42(ChemistryResult.Units.MgLitr));
            var cl = GetGrLitrResult(Inputs.GetCl(ChemistryResult.Units.MgLitr));
            if (!ph.HasValue || !so42.HasValue && !cl.HasValue) {
                return "Не определено";
            }
            // A pH at or below 5 overrides the ion sum, giving Medium in the coldest range and
            // High otherwise.
            if (MathUtils.LessEqual(ph.Value, 5)) {
                return range == ParamRanges.FirstB4 ? Medium : High;
            }
            // A missing ion counts as zero, because the case where both are missing has already
            // returned. For example, ThirdB4 with pH 7 and a sum of 4 gives Medium.
            var summ = (so42 ?? 0) + (cl ?? 0);
            switch (range) {
            case ParamRanges.FirstB4:
                return MathUtils.LessEqual(summ, 5) ? Low : Medium;
            case ParamRanges.SecondB4:
                return MathUtils.LessEqual(summ, 1) ? Low : Medium;
            case ParamRanges.ThirdB4:
                return MathUtils.LessEqual(summ, 5) ? Medium : High;
            default:
                return null;
            }
        }

        public string CalcAggrResult() {
            var annualT = Inputs.GetAnnualT();
            if (!annualT.HasValue) {
                return "Не определено";
            }
            ParamRanges range;
            if (MathUtils.LessEqual(annualT.Value, 0)) {
                range = ParamRanges.FirstB4;
            } else if (MathUtils.LessEqual(annualT.Value, 6)) {
                range = ParamRanges.SecondB4;
            } else {
                range = ParamRanges.ThirdB4;
            }
            return GetResult(range);
        }
    }
}
