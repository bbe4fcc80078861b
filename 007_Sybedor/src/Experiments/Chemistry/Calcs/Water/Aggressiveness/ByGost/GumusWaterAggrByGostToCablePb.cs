/*
 * Grades humus from GetHumus, which takes no unit, against the limits 20.0 and 40.0 through the
 * shared CalcResultByLimits, for the Pb group.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.ByGost
{
    public sealed class GumusWaterAggrByGostToCablePb : AggrByGost<IWaterAggrInputParams>
    {
        public override AggrResult GetResult()
        {
            return CalcResultByLimits(20.0, 40.0, Inputs.GetHumus());
        }
    }
}
