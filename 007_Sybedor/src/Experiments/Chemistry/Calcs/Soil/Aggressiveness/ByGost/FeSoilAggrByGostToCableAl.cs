/*
 * Grades the soil iron content, read in percent, against the bounds 0.002 and 0.01 through the
 * base class's CalcResultByLimits.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.ByGost
{
    public sealed class FeSoilAggrByGostToCableAl : AggrByGost<ISoilAggrInputParams>
    {
        public override AggrResult GetResult()
        {
            return CalcResultByLimits(0.002, 0.01, Inputs.GetFe(ChemistryResult.Units.Perc));
        }
    }
}
