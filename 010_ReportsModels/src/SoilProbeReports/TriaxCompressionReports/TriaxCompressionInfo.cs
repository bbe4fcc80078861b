/*
 * Exposes one TriaxCompressionMeasure to a report as a flat row. Most values are passed through
 * from the measure, the experiment scheme is turned into a label, and a few values are derived. C,
 * Fi, CStrain and FiStrain come from the parent experiment and can be hidden per row; the
 * collector uses this to show them on the first row only. Sigma1 at failure is looked up among the
 * measure's table records.
 */
using System.Linq;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;
using Sybedor.Experiments.Mechanical.TriaxCompression;
using JetBrains.Annotations;

namespace Reports.Models.SoilProbeReports.TriaxCompressionReports
{
    [UsedByReports]
    class TriaxCompressionInfo
    {
        private readonly TriaxCompressionMeasure _triaxCompressionMeasure;
        /// <summary>
        /// When false, C, Fi, CStrain and FiStrain return null for this row.
        /// </summary>
        private readonly bool _viewCFi;
        public TriaxCompressionInfo(TriaxCompressionMeasure triaxCompressionMeasure, bool viewCFi = true)
        {
            _triaxCompressionMeasure = triaxCompressionMeasure;
            _viewCFi = viewCFi;
        }
        public string Scheme
        {
            get
            {
                // A null parent or a scheme not listed here falls to the default and gives a null
                // label.
                switch(_triaxCompressionMeasure.Parent?.ExperimentScheme)
                {
                    case TriaxCompressionExperiment.Scheme.KdScheme:return "Консолидированно-дренированное";
                    case TriaxCompressionExperiment.Scheme.KnScheme: return  "Консолидированно-недренированное";
                    case TriaxCompressionExperiment.Scheme.NnScheme:return "Неконсолидированно-недренированное";
                    default: return null;
                }
            }
        }
        public int SeriesNumber => _triaxCompressionMeasure.SeriesNumber;
        public double? Height => _triaxCompressionMeasure.Height;
        public double? Diameter => _triaxCompressionMeasure.Diameter;
        public double? StockSquare => _triaxCompressionMeasure.StockSquare;
        public double? SectionSquareInMidPart => _triaxCompressionMeasure.SectionSquareInMidPart;
        public double? PressAllRound => _triaxCompressionMeasure.PressAllRound;
        /// <summary>
        /// All-round pressure minus the measure's DestroyLoadFlagU, or null if either is missing.
        /// For example, 300 and 50 give 250.
        /// </summary>
        public double? PressAllRoundStrain
        {
            get
            {
                var press = _triaxCompressionMeasure.PressAllRound;
                var u = _triaxCompressionMeasure.DestroyLoadFlagU;
                if(!press.HasValue || !u.HasValue)
                {
                    return null;
                }
                return press - u;
            }
        }
        public double? KoefOfIrregularity => _triaxCompressionMeasure.KoefOfIrregularity;

        public double? E => _triaxCompressionMeasure.E;
        public double? EShift => _triaxCompressionMeasure.EShift;
        public double? KoefCross => _triaxCompressionMeasure.KoefCross;
        public double? NotDrainShiftResistance => _triaxCompressionMeasure.NotDrainShiftResistance;
        public double? Ev => _triaxCompressionMeasure.Ev;
        public string DeviceName => _triaxCompressionMeasure.DeviceName;
        /// <summary>
        /// Returns the parent experiment's value, or null when hidden for this row or when there is
        /// no parent.
        /// </summary>
        public double? CStrain => _viewCFi ? _triaxCompressionMeasure.Parent?.CStrain : null;
        public double? FiStrain => _viewCFi ? _triaxCompressionMeasure.Parent?.FiStrain : null;
        public double? Fi => _viewCFi ? _triaxCompressionMeasure.Parent?.Fi : null;
        public double? C => _viewCFi ? _triaxCompressionMeasure.Parent?.C : null;
        public double? DestroyLoadFlagSigma1
        {
            get
            {
                // Exactly one record must carry the ManualDestroyLoad flag. If no record has it,
                // or several do, the result is null.
                var records = _triaxCompressionMeasure.MeasureTableDataRecords
                                      .Select(item => item)
                                      .Where(item => item.ManualDestroyLoad).ToList();
                if(records.Count != 1)
                {
                    return null;
                }
                return records[0].Sigma1;
            }
        }
        /// <summary>
        /// Uses the same single flagged record as above and returns its Sigma1 minus its U. For
        /// example, 500 and 40 give 460. The result is null if there is not exactly one flagged
        /// record or if either value is missing.
        /// </summary>
        public double? DestroyLoadFlagSigma1Strain
        {
            get
            {
                var records = _triaxCompressionMeasure.MeasureTableDataRecords
                                              .Select(item => item)
                                              .Where(item => item.ManualDestroyLoad).ToList();
                if(records.Count != 1)
                {
                    return null;
                }
                var sigma = records[0].Sigma1;
                var u = records[0].U;
                if(!sigma.HasValue || !u.HasValue)
                {
                    return null;
                }
                return sigma - u;
            }
        }
        /// <summary>
        /// Passed through unchanged from the measure, like the other plain properties.
        /// </summary>
        public double? W => _triaxCompressionMeasure.W;
    }
}
