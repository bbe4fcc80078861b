using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common.Utils;
using Sybedor.LabDevices.DeformationCorrection;

namespace Sybedor.Experiments.Mechanical.Consolidation
{
    /// <summary>
    /// One reading of a consolidation test: time since the start (ticks), the two indicators and
    /// the relative settlement, entered by hand or derived from the readings.
    /// </summary>
    public sealed class ConsolidationExperimentTableItem
    {
        [XmlIgnore]
        public ConsolidationExperiment Experiment { get; set; }

        [XmlElement(ElementName = "Date")]
        public DateTime? Date { get; set; }

        [XmlElement(ElementName = "Time")]
        public long Time { get; set; }

        /// <summary>
        /// Time since the start in minutes.
        /// </summary>
        [XmlIgnore]
        public double TimeM => TimeSpan.FromTicks(Time).TotalMinutes;

        [XmlElement(ElementName = "N1")]
        public double? N1 { get; set; }

        [XmlElement(ElementName = "N2")]
        public double? N2 { get; set; }

        /// <summary>
        /// Settlement entered by hand; null when it is derived from the readings.
        /// </summary>
        [XmlElement(ElementName = "Shrinkage")]
        public double? Shrinkage { get; set; }

        /// <summary>
        /// Mean reading less the device and ring corrections at the test load, in mm.
        /// </summary>
        [XmlIgnore]
        public double? NAverageProp
        {
            get
            {
                if (N1 == null && N2 == null)
                    return null;
                var average = N1 == null ? N2.Value : N2 == null ? N1.Value : (N1.Value + N2.Value) / 2;
                var load = Experiment?.Load ?? 0;
                return average - Correction(Experiment?.CompressDevice?.DeformationCorrectionTable, load)
                               - Correction(Experiment?.RingTare?.DeformationCorrectionTable, load);
            }
        }

        /// <summary>
        /// Relative settlement: the hand value, else the corrected mean reading (mm) over the ring
        /// height (cm × 10).
        /// </summary>
        [XmlIgnore]
        public double? ShrinkageProp
        {
            get
            {
                if (Shrinkage.HasValue)
                    return Shrinkage;
                var average = NAverageProp;
                return average.HasValue && Experiment?.RingTare.Height is { } height && height > 0
                    ? average.Value / (height * 10)
                    : null;
            }
            set => Shrinkage = value;
        }

        /// <summary>
        /// Void ratio reached at this reading.
        /// </summary>
        [XmlIgnore]
        public double? E => ECalc(ShrinkageProp, Experiment?.E);

        [XmlIgnore]
        public ConsolidationExperimentTableItem FirstItem => Items?.FirstOrDefault();

        [XmlIgnore]
        public ConsolidationExperimentTableItem PrevItem => Neighbour(-1);

        [XmlIgnore]
        public ConsolidationExperimentTableItem NextItem => Neighbour(1);

        /// <summary>
        /// Void ratio after a relative settlement ε from the initial void ratio e0:
        /// e = e0 - ε·(1 + e0).
        /// </summary>
        public static double? ECalc(double? epsilon, double? e0)
        {
            return e0 - epsilon * (1 + e0);
        }

        private List<ConsolidationExperimentTableItem> Items =>
            Experiment?.ConsolidationExperimentTable.ConsolidationExperimentTableItems;

        private ConsolidationExperimentTableItem Neighbour(int step)
        {
            var items = Items;
            var index = items?.IndexOf(this) ?? -1;
            return index < 0 || index + step < 0 || index + step >= items.Count ? null : items[index + step];
        }

        private static double Correction(IEnumerable<DeformationCorrectionItem> corrections, double load)
        {
            return corrections == null || load < 0 || !corrections.Any()
                ? 0
                : LinearInterpolation.Calculate(corrections, load, false) ?? 0;
        }
    }
}
