/*
 * Computes soil density by paraffin coating for one parallel. It uses the sample mass bare and
 * coated, plus either the coated sample weighed in water or the masses of a container of water
 * before and after immersion, with water density looked up from the water temperature. Both
 * variants have the same shape: ρw·m1·ρp divided by the paraffin-displaced term minus the water
 * equivalent of the paraffin mass. Each returns null on missing or inconsistent input.
 */
using System.Xml.Serialization;
using Sybedor.Common;

namespace Sybedor.Experiments.Physical.Pp
{
    public sealed class PpParallel : PParallelBase<PpExperiment>
    {
        /// <summary>
        /// Fixed paraffin density used by both variants.
        /// </summary>
        private const double ParaffinDensity = 0.9;

        /// <summary>
        /// Null when no temperature is entered, and that null then carries through either formula
        /// to a null result.
        /// </summary>
        private double? WaterDensity => Temperature.HasValue ? WaterDensityByTemperature.Instance.GetWaterDensity(Temperature.Value) : (double?)null;

        protected override double? GetResultByDirect()
        {
            var waterDensity = WaterDensity;
            var m1 = WeightProbe;
            var m2 = WeightProbeInParaffin;
            var m3 = WeightProbeInParaffinInWater;
            // Lifted comparisons with a null mass are false, so missing masses pass these guards
            // and still end as null through the arithmetic.
            if (m1 <= 0 || m2 <= 0 || m3 <= 0)
            {
                return null;
            }

            // The coated sample must weigh more than the bare sample and more than when weighed in
            // water.
            if (m2 <= m3 || m2 <= m1)
            {
                return null;
            }

            var m1pwParaffinDensity = waterDensity * m1 * ParaffinDensity;
            var m2m3ParaffinDensity = ParaffinDensity * (m2 - m3);
            var m1m2m3ParaffinDensityWater = m2m3ParaffinDensity - waterDensity * (m2 - m1);

            if (m1m2m3ParaffinDensityWater <= 0)
            {
                return null;
            }

            // Example with water density 1.0: m1=100, m2=110, m3=50 gives 90 / (0.9·60 − 1·10) =
            // 90/44 ≈ 2.05.
            var result = m1pwParaffinDensity / m1m2m3ParaffinDensityWater;
            if (result <= 0)
            {
                return null;
            }

            return result;
        }

        protected override double? GetResultByInverse()
        {
            var waterDensity = WaterDensity;
            var m1 = WeightProbe;
            var m2 = WeightProbeInParaffin;
            var m3 = WeightContainerWithWater;
            var m4 = WeightContainerWithWaterAndParaffin;
            // Here m3 is not required to be positive, only less than m4.
            if (m1 <= 0 || m2 <= 0 || m4 <= 0)
            {
                return null;
            }

            if (m2 <= m1 || m4 <= m3)
            {
                return null;
            }

            var m1pwParaffinDensity = waterDensity * m1 * ParaffinDensity;
            // The rise from m3 to m4 takes the place of m2−m3 in the direct formula. For example,
            // m1=100, m2=110, m3=500, m4=560 gives the same 90/44 ≈ 2.05.
            var m2m3ParaffinDensity = ParaffinDensity * (m4 - m3);
            var m1m2m3Water = waterDensity * (m2 - m1);
            var m1m2m3ParaffinDensityWater = m2m3ParaffinDensity - m1m2m3Water;

            if (m1m2m3ParaffinDensityWater <= 0)
            {
                return null;
            }

            var result = m1pwParaffinDensity / m1m2m3ParaffinDensityWater;
            if (result <= 0)
            {
                return null;
            }

            return result;
        }

        #region WeightProbe

        /// <summary>
        ///     Масса образца без парафина m₁
        /// </summary>
        [XmlElement(ElementName = "WeightProbe")]
        public double? WeightProbe { get; set; }

        #endregion

        #region WeightProbeInParaffin

        /// <summary>
        ///     Массу образца в парафине m₂
        /// </summary>
        [XmlElement(ElementName = "WeightProbeInParaffin")]
        public double? WeightProbeInParaffin { get; set; }

        #endregion

        #region WeightProbeInParaffinInWater

		/// <summary>
		///     Масса грунта в воде m₃
		/// </summary>
		[XmlElement(ElementName = "WeightProbeInParaffinInWater")]
		public double? WeightProbeInParaffinInWater { get; set; }

		#endregion

		#region WeightContainerWithWater

		/// <summary>
		///     Масса\Уровень воды m₃
		/// </summary>
		[XmlElement(ElementName = "WeightContainerWithWater")]
		public double? WeightContainerWithWater { get; set; }

		#endregion

		#region WeightContainerWithWaterAndParaffin

		/// <summary>
		///     Суммарная масса m₄
		/// </summary>
		[XmlElement(ElementName = "WeightContainerWithWaterAndParaffin")]
		public double? WeightContainerWithWaterAndParaffin { get; set; }
		#endregion


		#region Temperature
		/// <summary>
		///     Температура воды, С°
		/// </summary>
		[XmlElement(ElementName = "Temperature")]
		public double? Temperature { get; set; }

		#endregion
	}
}
