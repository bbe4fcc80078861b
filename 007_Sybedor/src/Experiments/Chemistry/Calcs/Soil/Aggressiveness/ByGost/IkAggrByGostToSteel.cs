/*
 * Grades the current density from GetCurrDensity against the bounds 0.05 and 0.2 through the base
 * class's CalcResultByLimits.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.ByGost
{
    public sealed class IkAggrByGostToSteel : AggrByGost<ISoilAggrInputParams>
    {
        public override AggrResult GetResult()
        {
            return CalcResultByLimits(0.05, 0.2, Inputs.GetCurrDensity());
        }
    }
}
