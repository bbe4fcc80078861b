/*
 * Computes the normative statistics of a numeric sample. The constructor loads the values into a
 * general statistics object and, when both mean and variation coefficient exist, primes a safety
 * statistics object with count, mean and variation coefficient. The indexer maps each requested
 * statistic to one of these two objects. Both objects are created lazily on first use, so
 * subclasses that skip the sample constructor still get empty ones.
 */
using System;
using System.Collections.Generic;
using Common.Data;
using Common.Utils;

namespace Sybedor.Iges.ParamNormResults
{
    internal class ParamNormResult : IParamNormResult
    {
        /// <summary>
        /// Leaves both statistics objects unset; subclasses fill StatisticValues themselves.
        /// </summary>
        public ParamNormResult() { }

        public ParamNormResult(IEnumerable<double?> values, bool isCalculatedPlus = false)
        {
            StatisticValues.AddRange(values);

            // Without a mean or variation coefficient the safety statistics are never initialized,
            // yet the indexer still creates and queries an uninitialized instance for the
            // calculated cases.
            if (!StatisticValues.Mean.HasValue || !StatisticValues.VariationCoefficient.HasValue)
                return;

            // The isCalculatedPlus flag is only passed on here; this class does not read it
            // otherwise.
            CalcValues.Initialize(
                StatisticValues.Count,
                StatisticValues.Mean.Value,
                StatisticValues.VariationCoefficient.Value,
                isCalculatedPlus);
        }

        private GeneralStatistics _statisticValues;
        private SafetyStatistics _calcValues;

        /// <summary>
        /// Private and created on first read, so calculated values come only from the constructor's
        /// initialization.
        /// </summary>
        private SafetyStatistics CalcValues
        {
            get { return _calcValues ?? (_calcValues = new SafetyStatistics()); }
        }

        /// <summary>
        /// Protected so subclasses can add values; the null-coalescing assignment creates it once
        /// and then reuses it.
        /// </summary>
        protected GeneralStatistics StatisticValues
        {
            get { return _statisticValues ?? (_statisticValues = new GeneralStatistics()); }
        }

        /// <summary>
        /// Virtual so subclasses can serve a narrower set of statistics. Each Calculated_x and
        /// SafetyRatio_x pair asks the safety statistics for the same Alpha level, so adding a
        /// level means a new Alpha member and two cases here.
        /// </summary>
        public virtual double? this[NormParam param]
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
                    case NormParam.StandardDeviation:
                        return StatisticValues.StandardDeviation;
                    case NormParam.VariationCoefficient:
                        return StatisticValues.VariationCoefficient;
                    case NormParam.Calculated_0_85:
                        return CalcValues.CalculatedValue(SafetyStatistics.Alpha.A085);
                    case NormParam.SafetyRatio_0_85:
                        return CalcValues.SafetyRatio(SafetyStatistics.Alpha.A085);
                    case NormParam.Calculated_0_90:
                        return CalcValues.CalculatedValue(SafetyStatistics.Alpha.A090);
                    case NormParam.SafetyRatio_0_90:
                        return CalcValues.SafetyRatio(SafetyStatistics.Alpha.A090);
                    case NormParam.Calculated_0_95:
                        return CalcValues.CalculatedValue(SafetyStatistics.Alpha.A095);
                    case NormParam.SafetyRatio_0_95:
                        return CalcValues.SafetyRatio(SafetyStatistics.Alpha.A095);
                    case NormParam.Calculated_0_975:
                        return CalcValues.CalculatedValue(SafetyStatistics.Alpha.A0975);
                    case NormParam.SafetyRatio_0_975:
                        return CalcValues.SafetyRatio(SafetyStatistics.Alpha.A0975);
                    case NormParam.Calculated_0_98:
                        return CalcValues.CalculatedValue(SafetyStatistics.Alpha.A098);
                    case NormParam.SafetyRatio_0_98:
                        return CalcValues.SafetyRatio(SafetyStatistics.Alpha.A098);
                    case NormParam.Calculated_0_99:
                        return CalcValues.CalculatedValue(SafetyStatistics.Alpha.A099);
                    case NormParam.SafetyRatio_0_99:
                        return CalcValues.SafetyRatio(SafetyStatistics.Alpha.A099);
                    case NormParam.R2:
                    case NormParam.R2Bound:
                        // A plain sample has no fitted line; the shift and triaxial fits copy these.
                        return null;
                    default:
                        // A statistic this result does not hold throws, unlike the derived and shift
                        // results which return null. The other names of the served statistics
                        // (NormativeValue, Calced095, SafetyK095...) are aliases of these cases.
                        throw new InvalidOperationException("Некорректный параметр статистики");
                }
            }
        } 
    }
}
