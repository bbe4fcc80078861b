using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common.Utils;
using Sybedor.LabDevices.DeformationCorrection;
using static Sybedor.LabDevices.Ring.RingTare;

namespace Sybedor.Experiments.Mechanical.Compression
{
    /// <summary>
    /// One load step of a compression test: the indicator readings of the first ring (N1, N2) and
    /// of the second, watered ring (N1W, N2W). The relative settlement is entered by hand or
    /// derived from the readings less the device and ring corrections, over the ring height.
    /// </summary>
    public sealed class CompressionExperimentTableItem
    {
        [XmlIgnore]
        public CompressionExperiment Experiment { get; set; }

        [XmlElement(ElementName = "Load")]
        public double Load { get; set; }

        [XmlElement(ElementName = "IsLoad")]
        public bool IsLoad { get; set; }

        [XmlElement(ElementName = "IsReload")]
        public bool IsReload { get; set; }

        [XmlElement(ElementName = "IsUnload")]
        public bool IsUnload { get; set; }

        [XmlElement(ElementName = "N1")]
        public double? N1 { get; set; }

        [XmlElement(ElementName = "N2")]
        public double? N2 { get; set; }

        [XmlElement(ElementName = "N1W")]
        public double? N1W { get; set; }

        [XmlElement(ElementName = "N2W")]
        public double? N2W { get; set; }

        /// <summary>
        /// Settlement entered by hand; null when it is derived from the readings.
        /// </summary>
        [XmlElement(ElementName = "Shrinkage")]
        public double? Shrinkage { get; set; }

        [XmlElement(ElementName = "ShrinkageW")]
        public double? ShrinkageW { get; set; }

        /// <summary>
        /// Mean of the first ring's readings less the corrections at this load, in mm.
        /// </summary>
        [XmlIgnore]
        public double? NAverageProp => AverageLessCorrection(N1, N2, Experiment?.RingTare1);

        [XmlIgnore]
        public double? NAverageWProp => AverageLessCorrection(N1W, N2W, Experiment?.RingTare2);

        /// <summary>
        /// Relative settlement: the hand value, else the corrected mean reading (mm) over the ring
        /// height (cm × 10).
        /// </summary>
        [XmlIgnore]
        public double? ShrinkageProp
        {
            get => Shrinkage ?? Relative(NAverageProp, Experiment?.RingTare1);
            set => Shrinkage = value;
        }

        [XmlIgnore]
        public double? ShrinkageWProp
        {
            get => ShrinkageW ?? Relative(NAverageWProp, Experiment?.RingTare2);
            set => ShrinkageW = value;
        }

        /// <summary>
        /// Oedometric modulus over the step from the previous row: Δp/Δε.
        /// </summary>
        [XmlIgnore]
        public double? E => Module(item => item.ShrinkageProp);

        [XmlIgnore]
        public double? EW => Module(item => item.ShrinkageWProp);

        /// <summary>
        /// Compressibility coefficient over the step from the previous row: (1 + e0)·Δε/Δp.
        /// </summary>
        [XmlIgnore]
        public double? M0 => Compressibility(item => item.ShrinkageProp, Experiment?.E0);

        [XmlIgnore]
        public double? M0W => Compressibility(item => item.ShrinkageWProp, Experiment?.E0W);

        /// <summary>
        /// Compression modulus over the step: the oedometric one times the experiment's β.
        /// </summary>
        [XmlIgnore]
        public double? Ek => E * Experiment?.KoefBeta;

        [XmlIgnore]
        public double? EkW => EW * Experiment?.KoefBeta;

        /// <summary>
        /// Relative subsidence at this load: the watered curve's settlement less the natural one's.
        /// </summary>
        [XmlIgnore]
        public double? RelativeSigPr => ShrinkageWProp - ShrinkageProp;

        private double? AverageLessCorrection(double? n1, double? n2, RingData ring)
        {
            if (n1 == null && n2 == null)
                return null;
            var average = n1 == null ? n2.Value : n2 == null ? n1.Value : (n1.Value + n2.Value) / 2;
            return average - Correction(Experiment?.CompressDevice?.DeformationCorrectionTable)
                           - Correction(ring?.DeformationCorrectionTable);
        }

        private double Correction(IEnumerable<DeformationCorrectionItem> corrections)
        {
            return corrections == null || Load < 0 || !corrections.Any()
                ? 0
                : LinearInterpolation.Calculate(corrections, Load, false) ?? 0;
        }

        private static double? Relative(double? average, RingData ring)
        {
            return average.HasValue && ring?.Height is { } height && height > 0
                ? average.Value / (height * 10)
                : null;
        }

        private CompressionExperimentTableItem Previous()
        {
            var items = Experiment?.CompressionExperimentTable.CompressionExperimentTableItems;
            var index = items?.IndexOf(this) ?? -1;
            return index > 0 ? items[index - 1] : null;
        }

        private double? Module(System.Func<CompressionExperimentTableItem, double?> shrinkage)
        {
            var previous = Previous();
            var deltaE = shrinkage(this) - (previous == null ? null : shrinkage(previous));
            if (deltaE == null || MathUtils.Equals(deltaE.Value, 0, 0.0000001))
                return null;
            return (Load - previous.Load) / deltaE;
        }

        private double? Compressibility(System.Func<CompressionExperimentTableItem, double?> shrinkage, double? e0)
        {
            var previous = Previous();
            if (previous == null || MathUtils.Equals(Load, previous.Load, 0.0000001))
                return null;
            return (1 + e0) * (shrinkage(this) - shrinkage(previous)) / (Load - previous.Load);
        }
    }
}
