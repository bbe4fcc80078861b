/*
 * Rates the GetNaKSum value in mg/l against three per-grade limits, which go to the base
 * CalcResultByLimits and are multiplied by KfCoeff when IsKfLess01 is set. W10ToW12 is rated None
 * whenever a value exists. A missing value or an unlisted grade gives the undetermined string.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public sealed class NaKAggrToConcrete : WaterAggrBySp, ICalcByConcreteGrade {
        public string CalcByConcreteGrade(ConcreteGrade grade) {
            var naKsum = Inputs.GetNaKSum(ChemistryResult.Units.MgLitr);
            if (!naKsum.HasValue) {
                return "Не определено";
            }
            var kMul = Inputs.IsKfLess01() ? KfCoeff : 1;
            switch (grade) {
            case ConcreteGrade.W4:
                return CalcResultByLimits(naKsum, 50000 * kMul, 60000 * kMul, 80000 * kMul);
            case ConcreteGrade.W6:
                return CalcResultByLimits(naKsum, 60000 * kMul, 80000 * kMul, 100000 * kMul);
            case ConcreteGrade.W8:
                // With the flag set, W8 uses 104000, 130000 and 195000.
                return CalcResultByLimits(naKsum, 80000 * kMul, 100000 * kMul, 150000 * kMul);
            case ConcreteGrade.W10ToW12:
                return None;
            default:
                return "Не определено";
            }
        }
    }
}
