/*
 * Collects chemical-ion values into the base statistics and exposes min, max, count and mean
 * through the normative-parameter indexer.
 */
using System.Collections.Generic;
using Common.Data;

namespace Sybedor.Iges.ParamNormResults
{
    internal sealed class ChemIonNormParam : ParamNormResult
    {
        public ChemIonNormParam(IEnumerable<double?> values)
        {
            // Null entries are dropped, so the input {1.0, null, 3.0} feeds only two values into
            // the statistics.
            foreach (double? val in values)
                if (val.HasValue)
                    StatisticValues.Add(val.Value);
        }

        public override double? this[NormParam param]
        {
            get
            {
                switch (param)
                {
                    case NormParam.Min:
                        return StatisticValues.Min;
                    case NormParam.Max:
                        return StatisticValues.Max;
                    case NormParam.Count:
                        return StatisticValues.Count;
                    case NormParam.Mean:
                        return StatisticValues.Mean;
                    // Any parameter other than the four listed returns null rather than throwing.
                    default:
                        return null;
                }
            }
        }
    }
}
