/*
 * Wraps one table record of a measure for the report, passing its values through with null-safe
 * access. A null record gives null numbers and false flags. E1 and Ev read the record's E1Prop and
 * EvProp.
 */
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;
using JetBrains.Annotations;

namespace Reports.Models.SoilProbeReports.TriaxCompressionReports
{
    [UsedByReports]
    class TriaxCompressionMeasuresInfo
    {
        private readonly TriaxCompressionMeasureTableDataRecord _tableRecord;

        public TriaxCompressionMeasuresInfo(TriaxCompressionMeasureTableDataRecord tableRecord)
        {
            _tableRecord = tableRecord;
        }

        public double? Sigma1 => _tableRecord?.Sigma1;
        public double? DeltaH => _tableRecord?.DeltaH;
        public double? DeltaV => _tableRecord?.DeltaV;
        public double? U => _tableRecord?.U;
        public double? E1 => _tableRecord?.E1Prop;
        public double? Ev => _tableRecord?.EvProp;

        public bool ManualDestroyLoad => _tableRecord?.ManualDestroyLoad ?? false;

        public bool ManualConsolidateReconsolidate => _tableRecord?.ManualConsolidateReconsolidate ?? false;

        public bool ManualE => _tableRecord?.ManualE ?? false;
        public bool ManualKoefCross => _tableRecord?.ManualKoefCross ?? false;

        /// <summary>
        /// The tangent X/Y values are not read from the record. They stay null until a caller sets
        /// them.
        /// </summary>
        public double? Sigma1TangX { get; set; }
        public double? Sigma1TangY { get; set; }

        public double? Sigma2TangX { get; set; }
        public double? Sigma2TangY { get; set; }
    }
}
