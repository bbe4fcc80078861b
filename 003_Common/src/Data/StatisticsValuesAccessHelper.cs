/*
 * Reads one statistic out of an INormResults, choosing it by a NormParam value, so callers can
 * pick the quantity at run time instead of naming a property.
 */
using System;
using Common.EnumExtensions;

namespace Common.Data
{
    public static class StatisticsValuesAccessHelper
    {
        /// <summary>
        /// Count is an int? and widens to double? on return.
        /// </summary>
        public static double? GetValue(this INormResults res, NormParam param)
        {
            // NormParam aliases share the values of the base members, so NormParam.Avg, which
            // equals Mean, lands in the Mean case. The case labels must stay distinct values, or
            // the switch will not compile.
            switch (param)
            {
                case NormParam.Count:
                    return res.Count;
                case NormParam.Max:
                    return res.Max;
                case NormParam.Mean:
                    return res.Mean;
                case NormParam.Min:
                    return res.Min;
                case NormParam.StandardDeviation:
                    return res.StandardDeviation;
                case NormParam.VariationCoefficient:
                    return res.VariationCoefficient;
                case NormParam.Calculated085:
                    return res.Calculated085;
                case NormParam.Calculated090:
                    return res.Calculated090;
                case NormParam.Calculated095:
                    return res.Calculated095;
                case NormParam.Calculated0975:
                    return res.Calculated0975;
                case NormParam.Calculated098:
                    return res.Calculated098;
                case NormParam.Calculated099:
                    return res.Calculated099;
                case NormParam.SafetyRatio085:
                    return res.SafetyRatio085;
                case NormParam.SafetyRatio090:
                    return res.SafetyRatio090;
                case NormParam.SafetyRatio095:
                    return res.SafetyRatio095;
                case NormParam.SafetyRatio0975:
                    return res.SafetyRatio0975;
                case NormParam.SafetyRatio098:
                    return res.SafetyRatio098;
                case NormParam.SafetyRatio099:
                    return res.SafetyRatio099;
                // Members with values of their own, such as Median or Confidence95Lower, match no
                // case and throw a plain Exception with no message.
                default:
                    throw new Exception();
            }
        }
    }
}
