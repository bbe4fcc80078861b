/*
 * Gives the sounding reports one named constant for each printed statistic, each aliasing a
 * NormParam member, so report code picks its statistics from this list rather than from the enum
 * directly.
 */
using Common.Data;

namespace Reports.Models.StatZnd
{
    /// <summary>
    /// The statistics of a result pack that the sounding reports print, as the NormParam that
    /// StatisticsValuesAccessHelper.GetValue reads. The normative value of a pack is its mean.
    /// </summary>
    internal static class StatPackIds
    {
        /// <summary>
        /// Equal to Average, so these two constants can't both be case labels of one switch or
        /// separate keys of one dictionary.
        /// </summary>
        public const NormParam NormativeValue = NormParam.Mean;
        public const NormParam Average = NormParam.Mean;
        public const NormParam Max = NormParam.Max;
        public const NormParam Min = NormParam.Min;
        public const NormParam Count = NormParam.Count;
        public const NormParam VariationCoeff = NormParam.VariationCoefficient;
        /// <summary>
        /// Six calculated values follow, one for each suffix, and each suffix appears once more
        /// among the six SafetyRatio constants below.
        /// </summary>
        public const NormParam Calculated085 = NormParam.Calculated085;
        public const NormParam Calculated090 = NormParam.Calculated090;
        public const NormParam Calculated095 = NormParam.Calculated095;
        public const NormParam Calculated0975 = NormParam.Calculated0975;
        public const NormParam Calculated098 = NormParam.Calculated098;
        public const NormParam Calculated099 = NormParam.Calculated099;
        public const NormParam SafetyRatio085 = NormParam.SafetyRatio085;
        public const NormParam SafetyRatio090 = NormParam.SafetyRatio090;
        public const NormParam SafetyRatio095 = NormParam.SafetyRatio095;
        public const NormParam SafetyRatio0975 = NormParam.SafetyRatio0975;
        public const NormParam SafetyRatio098 = NormParam.SafetyRatio098;
        public const NormParam SafetyRatio099 = NormParam.SafetyRatio099;
    }
}
