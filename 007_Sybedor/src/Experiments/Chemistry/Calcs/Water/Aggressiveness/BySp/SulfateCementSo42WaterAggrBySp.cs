/*
 * Supplies the sulfate-cement sulphate table to the base class, the most tolerant of the three
 * cement tables. Each range maps to three limits, multiplied by the base's multiplier, for
 * CalcResultByLimits. An unlisted range gives the undetermined string.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public sealed class SulfateCementSo42WaterAggrBySp : CementSo42WaterAggrBySp {
        protected override string GetResult(double so42, ParamRanges range, double kMul) {
            switch (range) {
            case ParamRanges.FirstB4:
                return CalcResultByLimits(so42, 3000 * kMul, 6000 * kMul, 8000 * kMul);
            case ParamRanges.SecondB4:
                // SecondB4 with W6 and the flag set uses a multiplier of 1.69, giving 10140, 13520
                // and 20280.
                return CalcResultByLimits(so42, 6000 * kMul, 8000 * kMul, 12000 * kMul);
            case ParamRanges.ThirdB4:
                return CalcResultByLimits(so42, 8000 * kMul, 12000 * kMul, 15000 * kMul);
            case ParamRanges.FirstB5:
                return CalcResultByLimits(so42, 10200 * kMul, 12000 * kMul, 15000 * kMul);
            case ParamRanges.SecondB5:
                return CalcResultByLimits(so42, 12000 * kMul, 15000 * kMul, 20000 * kMul);
            default:
                return "Не определено";
            }
        }
    }
}
