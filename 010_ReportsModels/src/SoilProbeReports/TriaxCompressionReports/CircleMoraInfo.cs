/*
 * Holds one row of the chart data set that TriaxCompressionStrengthInfoCollector fills. Each row
 * sets only one X/Y pair and leaves every other column null, so each pair of columns forms its own
 * series.
 */
using JetBrains.Annotations;

namespace Reports.Models.SoilProbeReports.TriaxCompressionReports
{
    [UsedByReports]
    class CircleMoraInfo
    {
        /// <summary>
        /// Points of the straight line built from C and Fi. The first row is X = 0 with Y = C,
        /// followed by one row for each measure that has a failure sigma1.
        /// </summary>
        public double? StreightLineX { get; set; }
        public double? StreightLineY { get; set; }
        public double? StreightLineStrainX { get; set; }
        public double? StreightLineStrainY { get; set; }

        /// <summary>
        /// Each temp-line row puts X at 0 and Y at one measure's failure sigma1.
        /// </summary>
        public double? StreightTempLineX { get; set; }
        public double? StreightTempLineY { get; set; }
        public double? StreightTempLineStrainX { get; set; }
        public double? StreightTempLineStrainY { get; set; }

        /// <summary>
        /// Points from the CircleMoraPoints list of the measure whose number is in the name.
        /// </summary>
        public double? CircleMoraXMeasure1 { get; set; }
        public double? CircleMoraYMeasure1 { get; set; }

        public double? CircleMoraXMeasure2 { get; set; }
        public double? CircleMoraYMeasure2 { get; set; }

        public double? CircleMoraXMeasure3 { get; set; }
        public double? CircleMoraYMeasure3 { get; set; }

        public double? CircleMoraXMeasure4 { get; set; }
        public double? CircleMoraYMeasure4 { get; set; }

        public double? CircleMoraXMeasure5 { get; set; }
        public double? CircleMoraYMeasure5 { get; set; }

        /// <summary>
        /// The same for each measure, filled from its CircleMoraPointsStrain list instead.
        /// </summary>
        public double? CircleMoraStrainXMeasure1 { get; set; }
        public double? CircleMoraStrainYMeasure1 { get; set; }

        public double? CircleMoraStrainXMeasure2 { get; set; }
        public double? CircleMoraStrainYMeasure2 { get; set; }

        public double? CircleMoraStrainXMeasure3 { get; set; }
        public double? CircleMoraStrainYMeasure3 { get; set; }

        public double? CircleMoraStrainXMeasure4 { get; set; }
        public double? CircleMoraStrainYMeasure4 { get; set; }

        public double? CircleMoraStrainXMeasure5 { get; set; }
        public double? CircleMoraStrainYMeasure5 { get; set; }
    }
}
