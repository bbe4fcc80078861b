/*
 * Grades the soil nitrate content, read in percent, against the bounds 0.0001 and 0.001 through
 * the base class's CalcResultByLimits.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.ByGost
{
    public sealed class No3SoilAggrByGostToCablePb : AggrByGost<ISoilAggrInputParams>
    {
        public override AggrResult GetResult()
        {
            return CalcResultByLimits(0.0001, 0.001, Inputs.GetNo3(ChemistryResult.Units.Perc));
        }
    }
}
