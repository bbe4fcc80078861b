/*
 * Classifies water probe parameters by whether they count as experimental results and whether they
 * are chemical ions. The experimental set is computed once from the enum in the static
 * constructor. The ion set is a fixed list produced by an iterator.
 */
namespace Sybedor.Probes
{
    using System.Collections.Generic;
    using System.Linq;
    using global::Common.Data;

    public static class WaterProbeUtils
    {
        /// <summary>
        /// Takes every WaterProbeParams value and keeps those that IsProbeParamExperimental
        /// accepts. Enum.GetValues returns the values sorted by their underlying numbers, so the
        /// array follows that order.
        /// </summary>
        static WaterProbeUtils()
        {
            ExpResultEnumValues = ((WaterProbeParams[])System.Enum.GetValues(typeof(WaterProbeParams)))
                .Where(IsProbeParamExperimental)
                .ToArray();
        }

        public static WaterProbeParams[] ExpResultEnumValues { get; private set; }

        /// <summary>
        /// Six parameters are excluded; every other enum value counts as experimental.
        /// </summary>
        public static bool IsProbeParamExperimental(WaterProbeParams id)
        {
            return id != WaterProbeParams.WaterTemperature
                   && id != WaterProbeParams.CO2
                   && id != WaterProbeParams.SumOfSalts
                   && id != WaterProbeParams.WaterHardness
                   && id != WaterProbeParams.DissolvedOxygen
                   && id != WaterProbeParams.SolidResidueIgniting;
        }

        /// <summary>
        /// Scans the 20 ions one by one and runs the iterator again on each call.
        /// </summary>
        public static bool IsChemicalIonParam(this WaterProbeParams param)
        {
            return GetChemicalIonParams().Any(p => p == param);
        }

        public static IEnumerable<WaterProbeParams> GetChemicalIonParams()
        {
            yield return WaterProbeParams.K;
            yield return WaterProbeParams.Na;
            yield return WaterProbeParams.Ca;
            yield return WaterProbeParams.Mg;
            yield return WaterProbeParams.Cl;
            yield return WaterProbeParams.SO4;
            yield return WaterProbeParams.NO3;
            yield return WaterProbeParams.NO2;
            yield return WaterProbeParams.NH4;
            yield return WaterProbeParams.Mn;
            yield return WaterProbeParams.Fe;
            yield return WaterProbeParams.Cu;
            yield return WaterProbeParams.Ba;
            yield return WaterProbeParams.Co;
            yield return WaterProbeParams.Sr;
            yield return WaterProbeParams.Zn;
            yield return WaterProbeParams.Li;
            yield return WaterProbeParams.Al;
            yield return WaterProbeParams.Zr;
            yield return WaterProbeParams.Ag;
        }
    }
}
