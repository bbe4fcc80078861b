/*
 * Rates chloride in mg/l against fixed limits 250, 500 and 5000, with no grade or permeability
 * scaling, and passes a possibly missing value straight to CalcResultByLimits.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public sealed class TempWettingFerroConcreteClWaterAggrBySp : AggrBySp<IWaterAggrInputParams> {
        public string CalcAggrResult() {
            var clConc = Inputs.GetCl(ChemistryResult.Units.MgLitr);
            return CalcResultByLimits(clConc, 250, 500, 5000);
        }
    }
}
