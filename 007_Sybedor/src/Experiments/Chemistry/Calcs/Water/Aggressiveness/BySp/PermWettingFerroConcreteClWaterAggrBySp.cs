/*
 * Rates chloride in mg/l against one limit. A missing value gives the undetermined string, above
 * 5000 gives Low, and 5000 or less gives None, with no grade or permeability scaling.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public sealed class PermWettingFerroConcreteClWaterAggrBySp : AggrBySp<IWaterAggrInputParams> {
        public string CalcAggrResult() {
            var cl = Inputs.GetCl(ChemistryResult.Units.MgLitr);
            if (!cl.HasValue) {
                return "Не определено";
            }
            if (!MathUtils.LessEqual(cl.Value, 5000)) {
                return Low;
            }
            return None;
        }
    }
}
