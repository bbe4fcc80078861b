/*
 * Grades Fe in mg/L against the limits 1.0 and 10.0 through the shared CalcResultByLimits;
 * WaterAggrByGostCalcs uses it in its Al group.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.ByGost
{
    public sealed class FeWaterAggrByGostToCableAl : AggrByGost<IWaterAggrInputParams>
    {
        public override AggrResult GetResult()
        {
            return CalcResultByLimits(1.0, 10.0, Inputs.GetFe(ChemistryResult.Units.MgLitr));
        }
    }
}
