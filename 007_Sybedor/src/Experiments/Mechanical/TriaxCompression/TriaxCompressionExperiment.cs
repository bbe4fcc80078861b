/*
 * Holds one triaxial compression experiment: up to five measurement series, stored in the
 * serializable data object, and the strength parameters, which are either typed in by hand or
 * recomputed by a calculator. The constructor fixes the scheme and builds a
 * TriaxExperimentCalculator bound to this instance. The calculator reads Measures on every access,
 * so its results follow the current series. Display properties read the calculator unless
 * ManualInput is set, but their setters always write to Data. After data is loaded, OnDataChanged
 * relinks every table record to its series, because the records need that link for their computed
 * values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common;
using Common.Data;
using Common.EnumExtensions;
using Common.Utils;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;

namespace Sybedor.Experiments.Mechanical.TriaxCompression
{
    /// <summary>
    /// Эксперимент трехосного сжатия
    /// </summary>
    public class TriaxCompressionExperiment : BaseExperiment<TriaxCompressionExperiment.TriaxCompressionExperimentData>
    {
        
        #region Display fields (return actual data but saves manual ones):
        /// <summary>
        /// Удельное сцепление в эффективных напряжениях
        /// </summary>
        public double? CStrain
        {
            // While ManualInput is false the stored Data value is kept but not shown, so switching
            // back to manual input brings back the last typed value.
            get => ManualInput
                ? Data.CStrain
                : Calculator.CStrain;
            // The setter writes Data even in calculated mode; the getter shows that value only
            // once ManualInput is true.
            set => Data.CStrain = value;
        }

        /// <summary>
        /// Характерный угол внутренного трения грунта
        /// </summary>
        public double? FiStrain
        {
            // FiStrain and CStrain both come from the effective-stress fit, which subtracts pore
            // pressure, so they change together.
            get => ManualInput
                ? Data.FiStrain
                : Calculator.FiStrain;
            set => Data.FiStrain = value;
        }

        /// <summary>
        /// Угол внутречнего трения, градус
        /// </summary>
        public double? Fi
        {
            // Fi and C come from the total-stress fit, which does not subtract pore pressure.
            get => ManualInput
                ? Data.Fi
                : Calculator.Fi;
            set => Data.Fi = value;
        }

        /// <summary>
        /// Удельное сцепление 
        /// </summary>
        public double? C
        {
            get => ManualInput
                ? Data.C
                : Calculator.C;
            set => Data.C = value;

        }
        #endregion

        /// <summary>
        /// Получение измерения по Sigma1Param
        /// </summary>
        public TriaxCompressionMeasure GetMeasureBySigma1Param(SoilProbeParams sigma1Param)
        {
            // The description text of the enum value selects the series, not its numeric value:
            // "3" maps to Measure3, which is Measures[2].
            var type = sigma1Param.GetDescription();
            TriaxCompressionMeasure result = null;
            // A description outside "1" to "5" leaves result null. So does a series number that
            // has no series yet, because the MeasureN accessor returns null.
            switch (type)
            {
                case "1":
                    result = this.Measure1;
                    break;
                case "2":
                    result = this.Measure2;
                    break;
                case "3":
                    result = this.Measure3;
                    break;
                case "4":
                    result = this.Measure4;
                    break;
                case "5":
                    result = this.Measure5;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Each accessor checks the count first, so asking for a series beyond the list gives null
        /// instead of throwing. The five accessors match MaxQuantityOfMeasures.
        /// </summary>
        public TriaxCompressionMeasure Measure1 => Measures.Count > 0 ? Measures[0] : null;
        public TriaxCompressionMeasure Measure2 => Measures.Count > 1 ? Measures[1] : null;
        public TriaxCompressionMeasure Measure3 => Measures.Count > 2 ? Measures[2] : null;
        public TriaxCompressionMeasure Measure4 => Measures.Count > 3 ? Measures[3] : null;
        public TriaxCompressionMeasure Measure5 => Measures.Count > 4 ? Measures[4] : null;

        /// <summary>
        /// Takes the value from the first series in list order that has one. Later series are
        /// ignored even if their values differ, and the result is null when no series has a value.
        /// </summary>
        public double? NotDrainShiftResistance =>
            Measures.FirstOrDefault(item => item.NotDrainShiftResistance != null)?.NotDrainShiftResistance;

        /// <summary>
        /// These follow the same first-non-null rule, and each reads a different field of the
        /// series.
        /// </summary>
        public double? TriaxModule => Measures.FirstOrDefault(item => item.E != null)?.E;
        public double? TriaxV => Measures.FirstOrDefault(item => item.KoefCross != null)?.KoefCross;
        public double? TriaxG => Measures.FirstOrDefault(item => item.EShift != null)?.EShift;
        public double? TriaxK => Measures.FirstOrDefault(item => item.Ev != null)?.Ev;

        /// <summary>
        /// Серии измеений трехосного сжатия педюсметров
        /// </summary>
        public List<TriaxCompressionMeasure> Measures => Data.Measures ?? (Data.Measures = new List<TriaxCompressionMeasure>());

        /// <summary>
        /// Cуществуют ли Круги Мора
        /// </summary>
        public bool IsExistCircleMora
        {
            // True as soon as any series has at least one point in either its total or its
            // effective Mohr circle list. A null list counts as empty.
            get
            {
                if (Measures != null)
                {
                    foreach (var seria in Measures)
                    {
                        if ((seria.CircleMoraPoints != null && seria.CircleMoraPoints.Count > 0)
                            || (seria.CircleMoraPointsStrain != null && seria.CircleMoraPointsStrain.Count > 0))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Максимальное количество измерений
        /// </summary>
        private static readonly int MaxQuantityOfMeasures = 5;

        /// <summary>
        /// Можно ли добавить новый замер (не превышено ли максимальное количество)
        /// </summary>
        public bool CanAddNewMeasure => Measures.Count < MaxQuantityOfMeasures;

        /// <summary>
        /// Добавление новых               замеров, если можно
        /// </summary>
        public TriaxCompressionMeasure AddNewMeasure()
        {
            // At five series the method returns null and changes nothing, so callers must check
            // the result.
            if (CanAddNewMeasure == false) return null;

            // SeriesNumber is computed from the series already in the list, before the new one is
            // appended.
            TriaxCompressionMeasure measure = new TriaxCompressionMeasure
            {
                SeriesNumber = MathUtils.GetSeriesNumber(Measures),
            };
            // Each new series starts with one empty table record, so its measurement table has a
            // row to edit.
            measure.MeasureTableDataRecords.Add(
                new TriaxCompressionMeasureTableDataRecord()
                );
            // Measures returns the list inside Data, so the new series is saved with the
            // experiment.
            Measures.Add(measure);
            return measure;
        }

        /// <summary>
        /// Удаление измерений
        /// </summary>
        public bool DeleteMeasure(TriaxCompressionMeasure measure) => Measures.Remove(measure);
        

        /// <summary>
        /// Схема трехосного сжатия
        /// </summary>
        public enum Scheme
        {
            /// <summary>
            /// КД
            /// </summary>
            KdScheme,
            /// <summary>
            /// КН
            /// </summary>
            KnScheme,
            /// <summary>
            /// НН
            /// </summary>
            NnScheme
        }
        

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="TriaxCompressionExperiment" />.
        /// </summary>
        protected TriaxCompressionExperiment(Scheme val)
        {
            _scheme = val;
            // The calculator keeps a reference to this experiment, not a copy of its series. Its
            // values are therefore recomputed from whatever Measures holds when they are read.
            Calculator = new TriaxExperimentCalculator(this);
        }

        #region Private fields & Properties

        /// <summary>
        /// Scheme
        /// </summary>
        private readonly Scheme _scheme;
        
        /// <summary>
        /// The scheme is set once by the subclass constructor and cannot change afterwards.
        /// </summary>
        public TriaxCompressionExperiment.Scheme ExperimentScheme => this._scheme;

        /// <summary>
        /// Калькулятор
        /// </summary>
        public TriaxExperimentCalculator Calculator { get; private set; }
        
        #endregion


        #region Data
        /// <summary>
        /// Данные по трехосному сжатию
        /// </summary>
        public sealed class TriaxCompressionExperimentData : BaseExperimentData
        {
            /// <summary>
            /// Удельное сцепление в эффективных напряжениях
            /// </summary>
            [XmlElement(ElementName = "CStrain")]
            public double? CStrain { get; set; }

            /// <summary>
            /// Характерный угол внутренного трения грунта
            /// </summary>
            [XmlElement(ElementName = "FiStrain")]
            public double? FiStrain { get; set; }

            /// <summary>
            /// Удельное сцепление
            /// </summary>
            [XmlElement(ElementName = "C")]
            public double? C { get; set; }

            /// <summary>
            /// Угол внутречнего трения, градус
            /// </summary>
            [XmlElement(ElementName = "Fi")]
            public double? Fi { get; set; }


            /// <summary>
            /// Серии измерений трехосного сжатия
            /// </summary>
            [XmlArray(ElementName = "Measures")]
            public List<TriaxCompressionMeasure> Measures { get; set; }
        }

        #endregion

        /// <summary>
        /// Parent on each table record is XmlIgnore, so it is null after deserialization. The
        /// computed record properties (Ai, Sigma1Sigma3, EvProp, E1Prop) dereference Parent, and
        /// this loop restores the link. With no data, Measures creates an empty list and the loop
        /// does nothing.
        /// </summary>
        protected override void OnDataChanged()
        {
            foreach (TriaxCompressionMeasure measure in this.Measures)
            {
                foreach (var trusTableDataRecord in measure.MeasureTableDataRecords)
                {
                    trusTableDataRecord.Parent = measure;
                }
            }
        }
    }
}
