/*
 * Rates the GetMg value in mg/l against three limits per concrete grade, which go to the base
 * CalcResultByLimits. Each higher grade moves all three limits up by 1000, and IsKfLess01
 * multiplies them by KfCoeff. A missing value or an unlisted grade gives the undetermined string.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public sealed class MgAggrToConcrete : WaterAggrBySp, ICalcByConcreteGrade {
        public string CalcByConcreteGrade(ConcreteGrade grade) {
            var mg = Inputs.GetMg(ChemistryResult.Units.MgLitr);
            if (!mg.HasValue) {
                return "Не определено";
            }
            var kMul = Inputs.IsKfLess01() ? KfCoeff : 1;
            // For example, W6 with the flag set uses 2600, 3900 and 5200.
            switch (grade) {
            case ConcreteGrade.W4:
                return CalcResultByLimits(mg, 1000 * kMul, 2000 * kMul, 3000 * kMul);
            case ConcreteGrade.W6:
                return CalcResultByLimits(mg, 2000 * kMul, 3000 * kMul, 4000 * kMul);
            case ConcreteGrade.W8:
                return CalcResultByLimits(mg, 3000 * kMul, 4000 * kMul, 5000 * kMul);
            case ConcreteGrade.W10ToW12:
                return CalcResultByLimits(mg, 4000 * kMul, 5000 * kMul, 6000 * kMul);
            default:
                return "Не определено";
            }
        }
    }
}
