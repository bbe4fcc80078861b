/*
 * Derives triaxial-test results from a TriaxCompressionMeasure and its table rows. Rows flagged by
 * hand pick the inputs: exactly one consolidation row supplies the height and volume changes
 * behind the consolidated height Hc and area Ac, exactly one failure row gives
 * NotDrainShiftResistance, and two-row ranges give E and KoefCross, which EShift and K combine.
 * Per-row methods turn a record into strains, a corrected area Ai and a stress difference. Nothing
 * is cached: each access re-scans the rows and re-reads the measure, so results follow edits to
 * the flags, and nullable arithmetic carries a missing input through as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Utils;

namespace Sybedor.Experiments.Mechanical.TriaxCompression.Measures {
    /// <summary>
    /// Вычисляет производные показатели для измерения на спецстанке.
    /// </summary>
    public class TriaxMeasureCalculator {
        #region Constructors

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="TriaxMeasureCalculator"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public TriaxMeasureCalculator(TriaxCompressionMeasure parent) {
            Measure = parent;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Информация о измерении.
        /// </summary>
        /// <value>The measure.</value>
        private TriaxCompressionMeasure Measure { get; }

        #endregion

        #region Properties

        /// <summary>
        /// Коэффициент неоднородности.
        /// </summary>
        /// <value>The koef of irregularity.</value>
        public double? KoefOfIrregularity => this.BCalc;

        /// <summary>
        /// Evaluates (1 − Ac / SectionSquareInMidPart) / (t1 / Hc); t1 is Hc times the last row's
        /// E1Prop, so the divisor reduces to that strain. Ac = 10, a mid-section area of 12.5 and
        /// E1Prop = 0.1 give 0.2 / 0.1 = 2. Missing inputs, or ones equal to zero within tolerance
        /// 0.0000001, yield the neutral value 1, except a missing Hc, which yields null.
        /// </summary>
        public double? BCalc {
            get {
                if (Measure.SectionSquareInMidPart == null)
                    return 1;
                if (MathUtils.Equals(Measure.SectionSquareInMidPart, 0.0, 0.0000001))
                    return 1;

                var lastRow = this.LastRowInTable;
                if (lastRow == null)
                    return 1;

                var t1 =
                    (Measure.Height - this.DeltaHc) * lastRow.E1Prop;

                if (t1 == null)
                    return 1;
                if (MathUtils.Equals(t1, 0.0, 0.0000001))
                    return 1;

                var t3 = this.Hc;
                //    '1. Hc = H0 - Hs
                if (t3 == null)
                    return null;
                if (MathUtils.Equals(t3, 0.0, 0.0000001))
                    return 1;

                const double zero = 1;
                var delta = this.Ac / Measure.SectionSquareInMidPart;

                var dividend = zero - delta;
                var divider = t1 / t3;
                var result = dividend / divider;

                return result;
            }
        }

        /// <summary>
        /// Unlike BCalc, this reads the value held on the measure; it is the factor Ai applies.
        /// </summary>
        public double? B => this.Measure.KoefOfIrregularity;

        /// <summary>
        /// 1. Hc = H0 - Hs.
        /// </summary>
        /// <value>The HC.</value>
        private double? Hc {
            get {
                var tempHeight = Measure.Height;
                var deltahc = this.DeltaHc;
                // DeltaHc is 0 when no single consolidation row is flagged, so Hc then equals the
                // initial height.
                if (tempHeight == null || deltahc == null)
                    return null;
                return tempHeight - deltahc;
            }
        }

        /// <summary>
        /// 3. Ai.
        /// </summary>
        /// <param name="record">The record.</param>
        /// <returns>System.Nullable&lt;System.Double&gt;.</returns>
        public double? Ai(TriaxCompressionMeasureTableDataRecord record) {
            var e1 = record.E1Prop;

            if (e1 == null)
                return null;
            var t2 = e1;
            // Below 2 % axial strain the initial area is used uncorrected.
            if (t2 < 0.02 && t2 != null)
                return this.Measure.Square;

            const double zero = 1;
            // Axial strain near 1 would make the divisor vanish, so null is returned instead.
            var t1 = zero - e1;
            if (MathUtils.Equals(t1, 0.0, 0.0000001))
                return null;

            var t3 = this.Measure.Square;
            var t4 = this.B;
            // Under NnScheme the area grows only with axial strain, B·A/(1 − e1): B = 1, A = 20,
            // e1 = 0.05 gives about 21.05. Other schemes also apply (1 − EvProp), so EvProp = 0.03
            // gives 20·0.97/0.95 ≈ 20.42.
            if (this.Measure.Parent.ExperimentScheme == TriaxCompressionExperiment.Scheme.NnScheme) {
                var t5 = t4 * t3;

                return t5 / t1;
            }

            var evProp = record.EvProp;
            var t6 = (t4 * t3) * (zero - evProp);

            var result = t6 / t1;

            return result;
        }

        /// <summary>
        /// 4. Sigma1 - Sigma3.
        /// </summary>
        /// <param name="record">The record.</param>
        /// <returns>System.Nullable&lt;System.Double&gt;.</returns>
        public double? Sigma1Sigma3(TriaxCompressionMeasureTableDataRecord record) {
            var t1 = record.Sigma1 * Measure.StockSquare;
            var bi = this.Ai(record);
            if (bi == null)
                return null;

            // Equals StockSquare·(Sigma1 − PressAllRound) / Ai; StockSquare = 2, Sigma1 = 100,
            // PressAllRound = 20 and Ai = 20 give 8.
            var t4 = t1 - Measure.StockSquare * Measure.PressAllRound;

            var result = t4 / bi;

            return result;
        }

        /// <summary>
        ///  G3 Ac.
        /// </summary>
        /// <value>The ac.</value>
        public double? Ac {
            get {
                // NnScheme keeps the initial area; otherwise the consolidated volume is divided by
                // the consolidated height.
                if (Measure.Parent.ExperimentScheme == TriaxCompressionExperiment.Scheme.NnScheme)
                    return Measure.Square;

                var hc = this.Hc;
                if (hc == null)
                    return null;

                var t3 = Measure.Volume - this.DeltaVc;
                var result = t3 / hc;

                return result;
            }
        }

        /// <summary>
        /// Height change during consolidation: the flagged row's DeltaH if set, otherwise height
        /// times that row's E1; zero when no row, or more than one, is flagged.
        /// </summary>
        private double? DeltaHc {
            get {
                var consRecalc = this.ConsolidateReconsolidateFlag;
                if (consRecalc == null)
                    return 0;
                var delta = consRecalc.DeltaH;
                if (delta == null) {
                    var t4 = Measure.Height;
                    var t5 = consRecalc.E1;
                    if (t4 == null || t5 == null)
                        return null;
                    return t4 * t5;
                }

                return delta;
            }
        }

        /// <summary>
        /// Same rule as DeltaHc applied to volume, using DeltaV or volume times Ev.
        /// </summary>
        private double? DeltaVc {
            get {
                var consRecalc = this.ConsolidateReconsolidateFlag;
                if (consRecalc == null)
                    return 0;
                var delta = consRecalc.DeltaV;
                if (delta == null) {
                    var t4 = Measure.Volume;
                    var t5 = consRecalc.Ev;
                    if (t4 == null || t5 == null)
                        return null;
                    return t4 * t5;
                }

                return delta;
            }
        }

        private TriaxCompressionMeasureTableDataRecord ConsolidateReconsolidateFlag {
            get {
                var items = Measure.MeasureTableDataRecords.Select(item => item)
                    .Where(item => item.ManualConsolidateReconsolidate)
                    .ToList();
                // Zero or several flagged rows both count as no choice.
                if (items.Count != 1)
                    return null;

                return items[0];
            }
        }

        public TriaxCompressionMeasureTableDataRecord DestroyLoadFlag {
            get {
                var items = Measure.MeasureTableDataRecords.Select(item => item)
                    .Where(item => item.ManualDestroyLoad)
                    .ToList();
                if (items.Count != 1)
                    return null;

                return items[0];
            }
        }

        /// <summary>
        /// Rows come back in table order; E and KoefCross require exactly two and use them as first
        /// and second.
        /// </summary>
        public List<TriaxCompressionMeasureTableDataRecord> ModuleRangeFlag =>
            Measure.MeasureTableDataRecords.Select(item => item)
                .Where(item => item.ManualE)
                .ToList();

        public List<TriaxCompressionMeasureTableDataRecord> KoefCrossRangeFlag =>
            Measure.MeasureTableDataRecords.Select(item => item)
                .Where(item => item.ManualKoefCross)
                .ToList();

        /// <summary>
        ///  последняя строка в записях таблицы
        /// </summary>
        /// <value>The last row in table.</value>
        private TriaxCompressionMeasureTableDataRecord LastRowInTable {
            get {
                var i = Measure.MeasureTableDataRecords.Count;
                if (i <= 0)
                    return null;
                // Null on an empty table makes BCalc return its neutral 1.
                return Measure.MeasureTableDataRecords[i - 1];
            }
        }

        /// <summary>
        ///  E1
        /// </summary>
        /// <param name="record">The record.</param>
        /// <returns>System.Nullable&lt;System.Double&gt;.</returns>
        public double? E1(TriaxCompressionMeasureTableDataRecord record) {
            // Axial strain relative to the consolidated height; a zero or missing DeltaH gives
            // null rather than 0.
            if (Measure.Height == null)
                return null;

            if (this.DeltaHc == null)
                return null;

            if (record.DeltaH == null)
                return null;

            if (MathUtils.Equals(record.DeltaH, 0.0, 0.0000001))
                return null;

            var result = record.DeltaH / (Measure.Height - this.DeltaHc);
            return result;
        }

        /// <summary>
        ///  Ev
        /// </summary>
        /// <param name="record">The record.</param>
        /// <returns>System.Nullable&lt;System.Double&gt;.</returns>
        public double? Ev(TriaxCompressionMeasureTableDataRecord record) {
            if (Measure.Volume == null)
                return null;

            if (this.DeltaVc == null)
                return null;

            if (record.DeltaV == null)
                return null;

            if (MathUtils.Equals(record.DeltaV, 0.0, 0.0000001))
                return null;

            // Volumetric strain relative to the consolidated volume, with the same null rules as
            // E1.
            var result = record.DeltaV / (Measure.Volume - this.DeltaVc);

            return result;
        }

        /// <summary>
        ///  6 Е ( модуль в области прочности)
        /// </summary>
        /// <value> Е.</value>
        public double? E {
            get {
                var item = this.ModuleRangeFlag;
                if (item.Count != 2)
                    return null;

                // Change in Sigma1 over change in E1Prop between the two flagged rows; swapping
                // the rows flips both differences and leaves the slope unchanged.
                var t1 =
                    item[1].Sigma1 -
                    item[0].Sigma1;
                var t2 = item[1].E1Prop - item[0].E1Prop;
                if (t2 == null)
                    return null;

                var t3 = t1;
                var t4 = t2;
                return t3 / t4;
            }
        }

        public double? NotDrainShiftResistance {
            get {
                var destroyFlag = this.DestroyLoadFlag;
                if (destroyFlag == null)
                    return null;

                var t4 = destroyFlag.Sigma1;
                var t3 = Measure.PressAllRound;
                // Half the gap between Sigma1 at the failure row and the all-round pressure;
                // Sigma1 = 100 and pressure 20 give 40.
                var temp11 = (t4 - t3) / 2d;
                return temp11;
            }
        }

        /// <summary>
        ///  3 dY/dX.
        /// </summary>
        /// <value>Gets the koef_cross</value>
        public double? KoefCross {
            get {
                var item = this.KoefCrossRangeFlag;
                if (item.Count != 2)
                    return null;
                var t4 = item[1].E1Prop - item[0].E1Prop;
                if (t4 == null)
                    return null;
                var t3 = item[1].EvProp - item[0].EvProp;
                // Computes |(ΔEv − ΔE1) / 2 / ΔE1|; ΔE1 = 0.02 and ΔEv = 0.01 give −0.25, reported
                // as 0.25.
                var t5 = (t3 - t4) / 2d;
                var result = t5 / t4;
                if (result < 0)
                    result *= -1;
                return result;
            }
        }

        public double? EShift {
            get {
                var koefForTemp2 = this.KoefCross;
                if (koefForTemp2 == null)
                    return null;

                var temp1 = E;
                // E / (2(1 + KoefCross)); E = 30 and 0.25 give 12, and a null E passes through as
                // null.
                var temp2 = 2 * (1 + koefForTemp2);

                var result = temp1 / temp2;
                return result;
            }
        }

        public double? K //5        К
        {
            get {
                var koef = this.KoefCross;
                if (koef == null)
                    return null;

                var t1 = E;
                // E / (3(1 − 2·KoefCross)); E = 30 and 0.25 give 20.
                var t2 = 3 * (1 - 2 * koef);
                var result = t1 / t2;
                return result;
            }
        }

        #endregion
    }
}
