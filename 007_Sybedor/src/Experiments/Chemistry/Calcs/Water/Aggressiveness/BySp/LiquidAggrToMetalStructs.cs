using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    /// <summary>
    /// Water aggressiveness to metal structures from pH and the combined sulphate plus chloride
    /// content in g/l.
    /// </summary>
    public sealed class LiquidAggrToMetalStructs : AggrBySp<IWaterAggrInputParams> {
        public string CalcAggrResult() {
            var ph = Inputs.GetPh();
            var so42 = GetGrLitrResult(Inputs.GetSo42(ChemistryResult.Units.MgLitr));
            var cl = GetGrLitrResult(Inputs.GetCl(ChemistryResult.Units.MgLitr));
            // pH is required, plus at least one of sulphate or chloride; a missing one counts as
            // zero.
            if (!ph.HasValue || !so42.HasValue && !cl.HasValue) {
                return "Не определено";
            }
            var summ = (so42 ?? 0) + (cl ?? 0);
            // pH 3-11 with a total at most 5 g/l is medium; pH at or below 3, or pH 3-11 with a
            // total above 5, is high; other combinations are undetermined.
            if (MathUtils.More(ph.Value, 3) && MathUtils.LessEqual(ph.Value, 11)) {
                if (MathUtils.LessEqual(summ, 5)) {
                    return Medium;
                }
                return High;
            } else if (MathUtils.LessEqual(ph.Value, 3)) {
                return High;
            }
            return "Не определено";
        }
    }
}
