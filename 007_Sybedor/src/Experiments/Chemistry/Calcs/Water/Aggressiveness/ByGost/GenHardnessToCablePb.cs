/*
 * Grades general hardness for the Pb group: below 3.0 is High, up to and including 5.3 is Medium,
 * above that is Low, and None is returned when hardness is unknown.
 */
using Common.Utils;
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.ByGost
{
    public sealed class GenHardnessToCablePb : AggrByGost<IWaterAggrInputParams>
    {
        public override AggrResult GetResult()
        {
            var result = AggrResult.None;

            var hardness = Inputs.GetGeneralHardness();
            if (!hardness.HasValue)
            {
                return result;
            }

            // Exactly 3.0 is not below 3.0, so it falls to Medium; 6.0, for example, gives Low.
            if (hardness.Value < 3.0)
            {
                result = AggrResult.High;
            }
            else if (MathUtils.LessEqual(hardness.Value, 5.3))
            {
                result = AggrResult.Medium;
            }
            else
            {
                result = AggrResult.Low;
            }
            return result;
        }
    }
}
