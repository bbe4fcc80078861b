/*
 * Summarizes a sample by count, mean, maximum and minimum only. It is built through the
 * parameterless base constructor, so no calculated values are prepared, and every other statistic
 * gives null instead of the base class's exception.
 */
using System.Collections.Generic;
using Common.Data;

namespace Sybedor.Iges.ParamNormResults
{
    internal sealed class GaNormResult : ParamNormResult
    {
        public GaNormResult(IEnumerable<double?> values)
        {
            // Missing values count as zero, so {1, null, 3} is stored as {1, 0, 3} with count 3
            // and mean 4/3.
            foreach (var value in values)
                StatisticValues.Add(value.GetValueOrDefault());
        }

        public override double? this[NormParam param]
        {
            get
            {
                switch (param)
                {
                    case NormParam.Count:
                        return StatisticValues.Count;
                    case NormParam.Mean:
                        return StatisticValues.Mean;
                    case NormParam.Max:
                        return StatisticValues.Max;
                    case NormParam.Min:
                        return StatisticValues.Min;
                    default:
                        return null;
                }
            }
        }
    }
}
