/*
 * Rates water chloride, read in mg/l, against the two limits 5 and 50 through the base class's
 * CalcResultByLimits.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.ByGost {
    public sealed class ClWaterAggrByGostToCableAl : AggrByGost<IWaterAggrInputParams> {
        public override AggrResult GetResult() {
            return CalcResultByLimits(5, 50, Inputs.GetCl(ChemistryResult.Units.MgLitr));
        }
    }
}
