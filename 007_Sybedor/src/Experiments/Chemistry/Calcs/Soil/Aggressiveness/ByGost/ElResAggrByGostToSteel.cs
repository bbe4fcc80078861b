/*
 * Grades soil electrical resistance into three bands. A value above 50 gives Low, a value above 20
 * up to 50 gives Medium, and 20 or below gives High. A missing value gives None.
 */
using Common.Utils;
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.ByGost
{
    public sealed class ElResAggrByGostToSteel : AggrByGost<ISoilAggrInputParams>
    {
        public override AggrResult GetResult()
        {
            var result = AggrResult.None;
            var resistanceVal = Inputs.GetElResistance();
            if (!resistanceVal.HasValue)
            {
                return result;
            }

            var r = resistanceVal.Value;
            // Example: r = 50 passes LessEqual and exceeds 20, so it is Medium; r = 20 fails r >
            // 20 and falls through to High.
            if (r.LessEqual(50) && r > 20)
            {
                result = AggrResult.Medium;
            }
            else if (r > 50)
            {
                result = AggrResult.Low;
            }
            else
            {
                result = AggrResult.High;
            }

            return result;
        }
    }
}
