/*
 * Supplies the slag portland-cement sulphate table to the base class, with limits well above the
 * portland-cement ones. Each range maps to three limits, multiplied by the base's multiplier, for
 * CalcResultByLimits. An unlisted range is undetermined.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public sealed class SlagPortlandCementSo42WaterAggrBySp : CementSo42WaterAggrBySp {
        protected override string GetResult(double so42, ParamRanges range, double kMul) {
            switch (range) {
            case ParamRanges.FirstB4:
                return CalcResultByLimits(so42, 1500 * kMul, 3000 * kMul, 4000 * kMul);
            case ParamRanges.SecondB4:
                return CalcResultByLimits(so42, 3000 * kMul, 4000 * kMul, 5000 * kMul);
            case ParamRanges.ThirdB4:
                return CalcResultByLimits(so42, 4000 * kMul, 5000 * kMul, 6000 * kMul);
            case ParamRanges.FirstB5:
                // FirstB5 comes only from W10ToW14, which gets no W6 or W8 factor. The multiplier
                // is therefore 1 or 1.3, giving 6630, 10400 and 11700 with the flag set.
                return CalcResultByLimits(so42, 5100 * kMul, 8000 * kMul, 9000 * kMul);
            case ParamRanges.SecondB5:
                return CalcResultByLimits(so42, 8000 * kMul, 9000 * kMul, 10000 * kMul);
            default:
                return "Не определено";
            }
        }
    }
}
