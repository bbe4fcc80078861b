/*
 * Grades the soil chloride content, read in percent, against the bounds 0.001 and 0.005 through
 * the base class's CalcResultByLimits.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.ByGost
{
    public sealed class ClSoilAggrByGostToCableAl : AggrByGost<ISoilAggrInputParams>
    {
        public override AggrResult GetResult()
        {
            return CalcResultByLimits(0.001, 0.005, Inputs.GetCl(ChemistryResult.Units.Perc));
        }
    }
}
