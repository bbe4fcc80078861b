/*
 * Averages the results of parallels and finds the last parallel that produced one.
 */
using System.Collections.Generic;
using System.Linq;

namespace Sybedor.Experiments
{
    public static class ParallelsHelper
    {
        public const int MaxParallelsCount = 10;

        public static double? Average<T>(IEnumerable<T> colection) where T : IParallel
        {
            // Nullable Average skips missing results: 2, null, 4 gives 3; a null collection or
            // all-null results give null.
            return colection?.Average(parallel => parallel.CalcResult);
        }

        public static T LastValidParallel<T>(IEnumerable<T> parallels) where T: IParallel
        {
            if (parallels == null)
            {
                return default(T);
            }

            return parallels.LastOrDefault(parallel => parallel.CalcResult.HasValue);
        }
    }
}
