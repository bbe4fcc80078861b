/*
 * Rates aggressive CO2 in water toward concrete by grade, using grade-specific limits that are
 * multiplied by KfCoeff when IsKfLess01 is set. Higher grades tolerate more CO2, and W8 has only
 * one limit. W10ToW12 is always None, but a missing CO2 value is checked first, so it returns the
 * undetermined string even for that grade. Unlisted grades are also undetermined.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public sealed class Co2AggrToConcrete : WaterAggrBySp, ICalcByConcreteGrade {
        public string CalcByConcreteGrade(ConcreteGrade grade) {
            var co2 = Inputs.GetCo2Aggr();
            if (!co2.HasValue) {
                return "Не определено";
            }
            var kMul = Inputs.IsKfLess01() ? KfCoeff : 1;
            // With the flag set, W4 is None up to 13, Low up to 52, Medium up to 130 and High
            // above that.
            switch (grade) {
            case ConcreteGrade.W4:
                if (MathUtils.LessEqual(co2.Value, 10 * kMul)) {
                    return None;
                }
                if (MathUtils.LessEqual(co2.Value, 40 * kMul)) {
                    return Low;
                }
                if (MathUtils.LessEqual(co2.Value, 100 * kMul)) {
                    return Medium;
                }
                return High;
            case ConcreteGrade.W6:
                if (MathUtils.LessEqual(co2.Value, 40 * kMul)) {
                    return None;
                }
                if (MathUtils.LessEqual(co2.Value, 100 * kMul)) {
                    return Low;
                }
                return Medium;
            case ConcreteGrade.W8:
                if (MathUtils.LessEqual(co2.Value, 100 * kMul)) {
                    return None;
                }
                return Low;
            case ConcreteGrade.W10ToW12:
                return None;
            default:
                return "Не определено";
            }
        }
    }
}
