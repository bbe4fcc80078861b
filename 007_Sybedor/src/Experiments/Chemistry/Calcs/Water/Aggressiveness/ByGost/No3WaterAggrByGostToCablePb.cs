/*
 * Grades NO3 in mg/L against the limits 10.0 and 20.0 through the shared CalcResultByLimits, for
 * the Pb group.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.ByGost
{
    public sealed class No3WaterAggrByGostToCablePb : AggrByGost<IWaterAggrInputParams>
    {
        public override AggrResult GetResult()
        {
            return CalcResultByLimits(10.0, 20.0, Inputs.GetNo3(ChemistryResult.Units.MgLitr));
        }
    }
}
