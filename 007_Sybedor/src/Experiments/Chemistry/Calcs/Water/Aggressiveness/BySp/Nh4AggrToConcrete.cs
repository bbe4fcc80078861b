/*
 * Rates the GetNh4 value in mg/l by concrete grade, passing three limits per grade to
 * CalcResultByLimits, multiplied by KfCoeff when IsKfLess01 is set. W10ToW12 is None once a value
 * exists, and unlisted grades are undetermined.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public sealed class Nh4AggrToConcrete : WaterAggrBySp, ICalcByConcreteGrade {
        public string CalcByConcreteGrade(ConcreteGrade grade) {
            var nh4 = Inputs.GetNh4(ChemistryResult.Units.MgLitr);
            if (!nh4.HasValue) {
                return "Не определено";
            }
            var kMul = Inputs.IsKfLess01() ? KfCoeff : 1;
            switch (grade) {
            case ConcreteGrade.W4:
                // With the flag set, W4 uses 130, 650 and 1040.
                return CalcResultByLimits(nh4, 100 * kMul, 500 * kMul, 800 * kMul);
            case ConcreteGrade.W6:
                return CalcResultByLimits(nh4, 500 * kMul, 800 * kMul, 1000 * kMul);
            case ConcreteGrade.W8:
                return CalcResultByLimits(nh4, 800 * kMul, 1000 * kMul, 1500 * kMul);
            case ConcreteGrade.W10ToW12:
                return None;
            default:
                return "Не определено";
            }
        }
    }
}
