/*
 * Chooses a sulphate limit table and a limit multiplier for a concrete grade, then passes the
 * sulphate value to the subclass's GetResult, which holds the per-cement tables. W10ToW14 maps to
 * FirstB5 and W16ToW20 maps to SecondB5. W4, W6 and W8 choose a B4 range by bicarbonate in
 * mg-eq/l. Any other grade, a missing sulphate value, or a missing or non-positive bicarbonate
 * value gives the undetermined string.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public abstract class CementSo42WaterAggrBySp : WaterAggrBySp, ICalcByConcreteGrade {
        protected abstract string GetResult(double so42, ParamRanges range, double kMul);

        public string CalcByConcreteGrade(ConcreteGrade grade) {
            if (grade != ConcreteGrade.W4 && grade != ConcreteGrade.W6 && grade != ConcreteGrade.W8 &&
                     grade != ConcreteGrade.W10ToW14 && grade != ConcreteGrade.W16ToW20) {
                return "Не определено";
            }
            var so42 = Inputs.GetSo42(ChemistryResult.Units.MgLitr);
            if (!so42.HasValue) {
                return "Не определено";
            }
            ParamRanges range;
            if (grade == ConcreteGrade.W10ToW14) {
                range = ParamRanges.FirstB5;
            } else if (grade == ConcreteGrade.W16ToW20) {
                range = ParamRanges.SecondB5;
            } else {
                var hco3 = Inputs.GetHco3(ChemistryResult.Units.MgEqvLitr);
                if (!hco3.HasValue || MathUtils.LessEqual(hco3.Value, 0)) {
                    return "Не определено";
                }
                // For example, bicarbonate 2.5 gives FirstB4, 4 gives SecondB4 and 7 gives
                // ThirdB4.
                if (MathUtils.LessEqual(hco3.Value, 3)) {
                    range = ParamRanges.FirstB4;
                } else if (MathUtils.LessEqual(hco3.Value, 6)) {
                    range = ParamRanges.SecondB4;
                } else {
                    range = ParamRanges.ThirdB4;
                }
            }
            // When IsKfLess01 is set, the multiplier starts at KfCoeff. W6 then multiplies by
            // KfCoeff again and W8 by 1.7, so W8 with the flag set gives 1.3 × 1.7 = 2.21.
            var kMul = Inputs.IsKfLess01() ? KfCoeff : 1;
            if (grade != ConcreteGrade.W10ToW14 && grade != ConcreteGrade.W16ToW20) {
                if (grade == ConcreteGrade.W6) {
                    kMul *= KfCoeff;
                } else if (grade == ConcreteGrade.W8) {
                    kMul *= 1.7;
                }
            }
            return GetResult(so42.Value, range, kMul);
        }
    }
}
