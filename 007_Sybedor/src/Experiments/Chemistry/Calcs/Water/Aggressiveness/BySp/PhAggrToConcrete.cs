/*
 * Rates pH toward concrete by grade, where a lower pH means stronger aggressiveness. Each grade's
 * three limits go to GetResultByLimits. When IsKfLess01 is set, the limits are multiplied by
 * KfPhCoeff, except for W10ToW12, which is rated as W8 with unscaled limits.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public sealed class PhAggrToConcrete : WaterAggrBySp, ICalcByConcreteGrade {
        public string CalcByConcreteGrade(ConcreteGrade grade) {
            var ph = Inputs.GetPh();
            if (!ph.HasValue) {
                return "Не определено";
            }
            var kMul = 1.0;
            if (Inputs.IsKfLess01()) {
                if (grade == ConcreteGrade.W10ToW12) {
                    grade = ConcreteGrade.W8;
                } else {
                    kMul = KfPhCoeff;
                }
            }
            switch (grade) {
            case ConcreteGrade.W4:
                return GetResultByLimits(4 * kMul, 5 * kMul, 6.5 * kMul, ph.Value);
            case ConcreteGrade.W6:
                return GetResultByLimits(3.5 * kMul, 4 * kMul, 5 * kMul, ph.Value);
            case ConcreteGrade.W8:
                return GetResultByLimits(3 * kMul, 3.5 * kMul, 4 * kMul, ph.Value);
            case ConcreteGrade.W10ToW12:
                // Only reached without the flag, because the flag turns W10ToW12 into W8. A pH in
                // (2, 2.5] has no rating here.
                if (ph.Value > 2 && MathUtils.LessEqual(ph.Value, 2.5)) {
                    return "Не определено";
                }
                return GetResultByLimits(2, 3, 3.5, ph.Value);
            default:
                return "Не определено";
            }
        }

        private static string GetResultByLimits(double first, double second, double third, double value) {
            // Checks from the top down. Above the third limit is None, at or below the first is
            // High, at or below the second is Medium, and otherwise Low. For example, W6 without
            // the flag rates pH 3.8 as Medium.
            if (MathUtils.LessEqual(value, 0)) {
                return "Не определено";
            }
            if (value > third) {
                return None;
            }
            if (MathUtils.LessEqual(value, first)) {
                return High;
            }
            if (MathUtils.LessEqual(value, second)) {
                return Medium;
            }
            return Low;
        }
    }
}
