/*
 * Supplies the portland-cement sulphate table to the base class. Each range chosen by the base
 * maps to three limits, multiplied by the base's multiplier, for CalcResultByLimits. An unlisted
 * range gives the undetermined string.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public sealed class PortlandCementSo42WaterAggrBySp : CementSo42WaterAggrBySp {
        protected override string GetResult(double so42, ParamRanges range, double kMul) {
            switch (range) {
            case ParamRanges.FirstB4:
                // FirstB4 with W8 and IsKfLess01 set uses a multiplier of 2.21, giving 552.5, 1105
                // and 2210.
                return CalcResultByLimits(so42, 250 * kMul, 500 * kMul, 1000 * kMul);
            case ParamRanges.SecondB4:
                return CalcResultByLimits(so42, 500 * kMul, 1000 * kMul, 1200 * kMul);
            case ParamRanges.ThirdB4:
                return CalcResultByLimits(so42, 1000 * kMul, 1200 * kMul, 1500 * kMul);
            case ParamRanges.FirstB5:
                return CalcResultByLimits(so42, 850 * kMul, 1250 * kMul, 2500 * kMul);
            case ParamRanges.SecondB5:
                return CalcResultByLimits(so42, 1250 * kMul, 2500 * kMul, 5000 * kMul);
            default:
                return "Не определено";
            }
        }
    }
}
