/*
 * Holds one compaction measurement read from XML (density, moisture in percent, cylinder and
 * container weights) and derives moisture, cylinder density and dry density from it through the
 * Calc helpers. Moisture W is kept in percent. The "W" element is read as a fraction, scaled by
 * 100 into W on load and never written back. The two large-particle methods correct this
 * measurement's moisture and dry density for a given share of coarse particles.
 */
using System.Xml.Serialization;

using JetBrains.Annotations;

using Sybedor.Calculates;

namespace Sybedor.Experiments.MaxDensityWet.Data
{
    public sealed class Measure
    {
        [XmlElement(ElementName = "Density")]
        public double? Density { get; set; }

        /// <summary>
        /// This is a setter-only bridge: the "W" element holds a fraction, so on read it is
        /// multiplied by 100 into W (0.12 becomes 12). The getter returns null and
        /// ShouldSerializeWSerializer returns false, so only "WPersent" is written out.
        /// </summary>
        [XmlElement(ElementName = "W")]
        public double? WSerializer
        {
            get => null;
            set => W = value * 100.0;
        }
        [UsedImplicitly]
        public bool ShouldSerializeWSerializer() => false;

        [XmlElement(ElementName = "WPersent")]
        public double? W { get; set; }

        [XmlElement(ElementName = "CylinderName")]
        public string CylinderName { get; set; }

        [XmlElement(ElementName = "CylinderWeightWithGround")]
        public double? CylinderWeightWithGround { get; set; }

        [XmlElement(ElementName = "CylinderWeight")]
        public double? CylinderWeight { get; set; }

        [XmlElement(ElementName = "CylinderVolume")]
        public double? CylinderVolume { get; set; }

        [XmlElement(ElementName = "BuksaName")]
        public string BuksaName { get; set; }

        [XmlElement(ElementName = "BuksaWeight")]
        public double? BuksaWeight { get; set; }

        [XmlElement(ElementName = "DryGroundWeight")]
        public double? DryGroundWeight { get; set; }

        [XmlElement(ElementName = "WetGroundWeight")]
        public double? WetGroundWeight { get; set; }

        #region Calculates

        /// <summary>
        /// The result is scaled to percent so it matches W.
        /// </summary>
        public double? WCalc => Calc.W(this.WetGroundWeight, this.DryGroundWeight, this.BuksaWeight) * 100.0;

        public double? DensityByCylinder => Calc.Density(this.CylinderWeight, this.CylinderWeightWithGround, this.CylinderVolume);
        /// <summary>
        /// W is divided by 100 because a fraction is passed to Calc.DryDensity. The result is null
        /// if W or Density is null.
        /// </summary>
        public double? DryDensity => Calc.DryDensity(this.W / 100.0, this.Density);

        #endregion

        #region Methods

        /// <summary>
        /// Scales percent moisture by the fine share: with W = 15 and contentParticles = 20 the
        /// result is 15 × 80 / 100 = 12. It returns null if W or contentParticles is null.
        /// </summary>
        public double? GetOptimalWetWithLargeParticles(double? contentParticles)
        {
            double? bigParticleW = this.W;

            double? smallParticleW = 100.0 - contentParticles;

            if (!bigParticleW.HasValue || !smallParticleW.HasValue)
            {
                return null;
            }

            return bigParticleW.Value * smallParticleW.Value / 100.0;
        }

        /// <summary>
        /// Computes dryDensity·destinyParticles / (destinyParticles −
        /// 0.01·content·(destinyParticles − dryDensity)) with nullable arithmetic, so any null
        /// input gives null. For example, dry density 1.8, destinyParticles 2.6 and content 20 give
        /// 4.68 / (2.6 − 0.16) = 4.68 / 2.44 ≈ 1.918.
        /// </summary>
        public double? GetMaxDensityDrySoilWithLargeParticles(double? contentParticles, double? destinyParticles)
        {
            double? dryDensity = this.DryDensity;

            double? topPart = dryDensity * destinyParticles;
            double? bottomPart = destinyParticles - 0.01 * contentParticles * (destinyParticles - dryDensity);

            return topPart / bottomPart;
        }

        #endregion
    }
}
