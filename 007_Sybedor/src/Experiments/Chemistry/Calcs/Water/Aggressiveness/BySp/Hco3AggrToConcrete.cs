using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public sealed class Hco3AggrToConcrete : WaterAggrBySp, ICalcByConcreteGrade {
        public string CalcByConcreteGrade(ConcreteGrade grade) {
            var hco3 = Inputs.GetHco3(ChemistryResult.Units.MgEqvLitr);
            if (!hco3.HasValue) {
                return "Не определено";
            }
            // Only W4 in permeable soil can be aggressive; all other cases are non-aggressive.
            if (grade != ConcreteGrade.W4 || Inputs.IsKfLess01()) {
                return None;
            }
            // Low aggressiveness only for bicarbonate strictly between 0 and 1.05 mg-eq/l; higher
            // values are non-aggressive, and none at all is undetermined.
            if (!MathUtils.LessEqual(hco3.Value, 0) && hco3.Value < 1.05) {
                return Low;
            }
            return hco3.Value >= 1.05 ? None : "Не определено";
        }
    }
}
