/*
 * Grades the humus value from GetHumus, with no unit argument, against the bounds 0.01 and 0.02
 * through CalcResultByLimits.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.ByGost
{
    public sealed class GumusSoilAggrByGostToCablePb : AggrByGost<ISoilAggrInputParams>
    {
        public override AggrResult GetResult()
        {
            return CalcResultByLimits(0.01, 0.02, Inputs.GetHumus());
        }
    }
}
