#region Using Directives

using System;
using JetBrains.Annotations;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Common.Utils;

using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;
using Sybedor.Experiments.Physical.W;
using Sybedor.Experiments.Physical.WBase;
using Common;
using Sybedor.Experiments.Mechanical.TriaxCompression;

#endregion

namespace Sybedor.Experiments.Mechanical.TriaxCompression.Measures
{
    /// <summary>
    /// Класс измерения
    /// </summary>
    [XmlType(TypeName = "Measure")]
    public class TriaxCompressionMeasure : MathUtils.ISeriesNumber
    {
        #region Containtment



        /// <summary>
        /// Каладка лоя расчёта основных показателей
        /// </summary>
        [XmlIgnore]
        public TriaxMeasureCalculator Calculator { get; private set; }

       

        #region Constructor

        /// <summary>
        /// Data is created before the calculator, so a new measure never exposes a null Data
        /// through its wrapper properties.
        /// </summary>
        public TriaxCompressionMeasure()
        {
            Data = new TriaxCompressionMeasureData();
            // The calculator receives this measure, so it reads the values that the properties
            // here return.
            Calculator = new TriaxMeasureCalculator(this);
        }


        #endregion

      

     


        /// <summary>
        /// родительский класс
        /// </summary>
        [XmlIgnore]
        [NotNull]
        public TriaxCompressionExperiment Parent { get; set; }


        /// <summary>
        /// The wrapper properties are XmlIgnore so that each value is written only once, inside
        /// MeasureData.
        /// </summary>
        [XmlIgnore]
        [NotNull]
        public int SeriesNumber
        {
            get { return Data.SeriesNumber; }
            set { Data.SeriesNumber = value; }
        }

        /// <summary>
        /// </summary>
        /// Высота грункового образца
        [XmlIgnore]
        [CanBeNull]
        public double? Height
        {
            get { return Data.Height; }
            set { Data.Height = value; }
        }

        /// <summary>
        /// </summary>
        /// Диаметр грункового образца
        [XmlIgnore]
        [CanBeNull]
        public double? Diameter
        {
            get { return Data.Diameter; }
            set { Data.Diameter = value; }
        }

        /// <summary>
        /// </summary>
        /// Площадь грункового кольца, см2
        [XmlIgnore]
        [CanBeNull]
        public double? StockSquare
        {
            get { return Data.StockSquare; }
            set { Data.StockSquare = value; }
        }
        /// <summary>
        /// </summary>
        /// Площадь среза в средней части
        [XmlIgnore]
        [CanBeNull]
        public double? SectionSquareInMidPart
        {
            get { return Data.SectionSquareInMidPart; }
            set { Data.SectionSquareInMidPart = value; }
        }


        /// <summary>
        /// </summary>
        /// Давление действующее всесторонне
        [XmlIgnore]
        [NotNull]
        public double? PressAllRound
        {
            get { return Data.PressAllRound; }
            set { Data.PressAllRound = value; }
        }

        /// <summary>
        /// </summary>
        /// Признак ручного значения Коэффициента неоднородности
        [XmlIgnore]
        [NotNull]
        public bool ManualKoefOfIrregularity
        {
            get { return Data.ManualKoefOfIrregularity; }
            set { Data.ManualKoefOfIrregularity = value; }
        }

        /// <summary>
        /// </summary>
        /// Коэффициент неоднородности
        [XmlIgnore]
        [NotNull]
        public double? KoefOfIrregularity
        {
            // The manual flag decides which value is read. The setter always stores into Data,
            // even while the flag is off. A typed value is therefore kept and saved but hidden
            // until the flag is set, and the computed value is then no longer shown.
            get { return ManualKoefOfIrregularity ? Data.KoefOfIrregularity : Calculator.KoefOfIrregularity; }
            set { Data.KoefOfIrregularity = value; }
        }




        /// <summary>
        /// Результирующая информация для формирования запись в протокол по сектку разрушения
        /// </summary>
        [NotNull]
        public TriaxCompressionMeasureTableDataRecord DestroyLoadFlag
        {
            // This is computed by the calculator on every read and not stored in Data.
            get
            {
                return Calculator.DestroyLoadFlag;
            }
        }


        /// <summary>
        /// Полный цикл данных для формирования запись в протокол по модулю общей деформации
        /// </summary>
        [NotNull]
        public List<TriaxCompressionMeasureTableDataRecord> ModuleRangeFlag
        {
            get
            {
                return Calculator.ModuleRangeFlag;
            }
        }


        /// <summary>
        /// Полный цикл данных для формирования запись в протокол по коэф. попер. деформации
        /// </summary>
        [NotNull]
        public List<TriaxCompressionMeasureTableDataRecord> KoefCrossRangeFlag
        {
            get
            {
                return Calculator.KoefCrossRangeFlag;
            }
        }

        /// <summary>
        /// </summary>
        /// Признак ручного значения Модуля общей деформации
        [XmlIgnore]
        [NotNull]
        public bool ManualE
        {
            get { return Data.ManualE; }
            set { Data.ManualE = value; }
        }

        /// <summary>
        /// </summary>
        /// Модуль общей деформации
        [XmlIgnore]
        [NotNull]
        public double? E
        {
            get { return ManualE ? Data.E : Calculator.E; }
            set { Data.E = value; }
        }

        /// <summary>
        /// </summary>
        /// Признак ручного значения Модуля сдвига
        [XmlIgnore]
        [NotNull]
        public bool ManualEShift
        {
            get { return Data.ManualEShift; }
            set { Data.ManualEShift = value; }
        }

        /// <summary>
        /// </summary>
        /// Модуль сдвига
        [XmlIgnore]
        [NotNull]
        public double? EShift
        {
            get { return ManualEShift ? Data.EShift : Calculator.EShift; }
            set { Data.EShift = value; }
        }

        /// <summary>
        /// </summary>
        /// Признак ручного значения Коэффициент поперечной деформации
        [XmlIgnore]
        [NotNull]
        public bool ManualKoefCross
        {
            get { return Data.ManualKoefCross; }
            set { Data.ManualKoefCross = value; }
        }

        /// <summary>
        /// </summary>
        /// Коэффициент поперечной деформации
        [XmlIgnore]
        [NotNull]
        public double? KoefCross
        {
            get { return ManualKoefCross ? Data.KoefCross : Calculator.KoefCross; }
            set { Data.KoefCross = value; }
        }

        /// <summary>
        /// </summary>
        /// Признак ручного значения Характеристики поведения образца
        [XmlIgnore]
        [NotNull]
        public bool ManualEv
        {
            get { return Data.ManualEv; }
            set { Data.ManualEv = value; }
        }

        /// <summary>
        /// </summary>
        /// Характеристики поведения образца
        [XmlIgnore]
        [NotNull]
        public double? Ev
        {
            // With ManualEv off, Ev shows the calculator's K, not a member named Ev.
            get { return ManualEv ? Data.Ev : Calculator.K; }
            set { Data.Ev = value; }
        }




        /// <summary>
        /// </summary>
        /// Признак ручного значения сопротивления сдвигу без ослабления (неразрушенного грунта)
        [XmlIgnore]
        [NotNull]
        public bool ManualNotDrainShiftResistance
        {
            get { return Data.ManualNotDrainShiftResistance; }
            set { Data.ManualNotDrainShiftResistance = value; }
        }

        /// <summary>
        /// Сопротивление сдвигу без ослабления (неразрушенного грунта)
        /// </summary>
        [XmlIgnore]
        public double? NotDrainShiftResistance
        {
            // Manual and computed values are chosen by the same rule as the other overridable
            // results.
            get { return ManualNotDrainShiftResistance ? Data.NotDrainShiftResistance : Calculator.NotDrainShiftResistance; }
            set { Data.NotDrainShiftResistance = value; }
        }




        /// <summary>
        /// </summary>
        /// Площадь
        [XmlIgnore]
        [NotNull]
        public double? Square
        {
            get
            {
                // Area is π·d²/4 and is null when Diameter is null. For example, d = 38 gives
                // 1134.1.
                var diameterPi = Math.PI * Diameter;
                return diameterPi * Diameter / 4;
            }
        }

        /// <summary>
        /// </summary>
        /// Объём
        [XmlIgnore]
        [NotNull]
        public double? Volume
        {
            // Null when either Square or Height is null.
            get { return Square * Height; }
        }

        /// <summary>
        /// Объём (см3)
        /// </summary>
        [XmlIgnore]
        [NotNull]
        public double? VolumeCm
        {
            // Dividing by 1000 turns the diameter and height units cubed into cm³, which implies
            // they are in mm. For example, d = 38 and h = 76 give 1134.1 × 76 = 86 192, which
            // becomes 86.19.
            get { return Square * Height / 1_000.0; }
        }

   

        /// <summary>
        /// </summary>
        /// Данные перевода прибора
        [XmlIgnore]
        [NotNull]
        public List<TriaxCompressionMeasureTableDataRecord> MeasureTableDataRecords
        {
            // This returns Data's own list with no copy, so changes to it are kept and saved with
            // the measure.
            get { return Data.MeasureTableDataRecords; }
        }



        /// <summary>
        /// </summary>
        /// Имя прибора на котором выполняется испытаний
        [XmlIgnore]
        [NotNull]
        public string DeviceName
        {
            get { return Data.DeviceName; }
            set { Data.DeviceName = value; }
        }



        /// <summary>
        /// </summary>
        /// Точки круга Мора главных напряжений
        [XmlIgnore]
        [NotNull]
        public List<Point2D> CircleMoraPoints
        {
            get
            {
                // Radius is half the deviator stress at failure, (σ1 − PressAllRound) / 2. It is
                // null when no single failure record exists, when that record has no Sigma1, or
                // when PressAllRound is unset. For example, σ1 = 300 and PressAllRound = 100 give
                // radius 100, centred at X = 200.
                var radius = (DestroyLoadFlagSigma1 - PressAllRound) / 2;
                if (radius == null) return null;
                // The "?? 0" fallbacks are never reached, because a null in either operand already
                // returned null above. The centre lies on the σ axis at the mean of the two
                // principal stresses.
                var origin = new Point2D { X = ((DestroyLoadFlagSigma1 ?? 0) + (PressAllRound ?? 0)) / 2, Y = 0 };
                return MathUtils.GetCircularPoints(radius ?? 0, origin, 0.05235987755982988);
            }
        }

        /// <summary>
        /// </summary>
        /// Точки круга Мора главных деформаций
        [XmlIgnore]
        [NotNull]
        public List<Point2D> CircleMoraPointsStrain
        {
            get
            {
                // (Sigma1Destroy - Sigma2Destroy)
                var radius = (DestroyLoadFlagSigma1Strain - (PressAllRound - DestroyLoadFlagU)) / 2;
                // The radius comes from (Sigma1 − U) − (PressAllRound − U), so U cancels. With all
                // three values set, it equals the stress circle's radius. It is null when any of
                // them is missing.
                if (radius == null) return null;
                // U does not cancel in the centre, so this circle sits U to the left of the stress
                // circle. For example, σ1 = 300, PressAllRound = 100 and U = 20 give radius 100
                // with centre 180 instead of 200.
                var origin = new Point2D { X = ((DestroyLoadFlagSigma1Strain ?? 0) + ((PressAllRound ?? 0) - (DestroyLoadFlagU ?? 0))) / 2, Y = 0 };
                return MathUtils.GetCircularPoints(radius ?? 0, origin, 0.05235987755982988);
            }
        }

      

        /// <summary>
        /// </summary>
        /// Sigma1 данные об условии разрушения
        [XmlIgnore]
        [CanBeNull]
        public double? DestroyLoadFlagSigma1
        {
            get
            {
                // Exactly one load step must be marked ManualDestroyLoad. With none, or with more
                // than one, no failure point is chosen and every DestroyLoadFlag* value and both
                // Mohr circles are null.
                var oneRecord = MeasureTableDataRecords.Select(item => item).Where(item => item.ManualDestroyLoad).ToList();
                if (oneRecord.Count != 1) return null;
                return oneRecord[0].Sigma1;
            }
        }

        /// <summary>
        /// </summary>
        /// Sigma1 данные об условии разрушения
        [XmlIgnore]
        [CanBeNull]
        private double? DestroyLoadFlagSigma1Strain
        {
            get
            {
                var oneRecord = MeasureTableDataRecords.Select(item => item).Where(item => item.ManualDestroyLoad).ToList();
                if (oneRecord.Count != 1) return null;
                // This is Sigma1 minus U of the failure record. It is null if either value is
                // null.
                var strain1 = oneRecord[0].Sigma1;
                var strain2 = oneRecord[0].U;
                return strain1 - strain2;
            }
        }

        /// <summary>
        /// </summary>
        ///u данные об условии разрушения (абсолютное сжатие)
        [XmlIgnore]
        [CanBeNull]
        public double? DestroyLoadFlagU
        {
            get
            {
                // The failure record is chosen by the same rule as DestroyLoadFlagSigma1, so all
                // failure values always come from the same load step.
                var oneRecord = MeasureTableDataRecords.Select(item => item).Where(item => item.ManualDestroyLoad).ToList();
                if (oneRecord.Count != 1) return null;
                return oneRecord[0].U;
            }
        }



        #region W


        private WExperiment _w;
        [CanBeNull]
        public WExperiment WExp
        {
            get
            {
                // The moisture experiment is built on first read and cached. Later reads return
                // the same instance.
                if (_w == null)
                {
                    _w = new WExperiment();
                    // A measure loaded without a WAfterTest element gets an empty one here.
                    // Reading WExp therefore changes Data, and the next save writes the element.
                    if (Data.WAfterTest == null)
                    {
                        Data.WAfterTest = new SimpleExperimentWithParallelData<WParallel>();
                    }
                    _w.SetData(Data.WAfterTest);
                }
                return _w;
            }
        }

        [CanBeNull]
        public double? W
        {
            // Null until the moisture experiment has a result.
            get { return WExp?.Result?.Value; }
        }



        #endregion


        #region Класс данных

        /// <summary>
        /// Данные
        /// </summary>
        [XmlElement(ElementName = "MeasureData")]
        [NotNull]
        public TriaxCompressionMeasureData Data { get; set; }


        /// <summary>
        /// This is the only part that is written to XML. The ElementName values define the saved
        /// layout, so renaming one changes which element is read or written.
        /// </summary>
        public class TriaxCompressionMeasureData : MathUtils.ISeriesNumber
        {
            public TriaxCompressionMeasureData()
            {
                // A new measure starts with an empty, non-null step list. When the object is
                // loaded, the serializer fills this list from MeasureTable.
                MeasureTableDataRecords = new List<TriaxCompressionMeasureTableDataRecord>();
            }



            /// <summary>
            /// The series number is stored here, and the measure's own SeriesNumber only forwards
            /// to it.
            /// </summary>
            [XmlElement(ElementName = "SeriesNumber")]
            [NotNull]
            public int SeriesNumber { get; set; }

            /// <summary>
            /// </summary>
            /// Высота грункового образца
            [XmlElement(ElementName = "Height")]
            [CanBeNull]
            public double? Height { get; set; }

            /// <summary>
            /// </summary>
            /// Диаметр грункового образца
            [XmlElement(ElementName = "Diameter")]
            [CanBeNull]
            public double? Diameter { get; set; }

            /// <summary>
            /// </summary>
            /// Площадь грункового кольца, см2
            [XmlElement(ElementName = "StockSquare")]
            [CanBeNull]
            public double? StockSquare { get; set; }

            /// <summary>
            /// </summary>
            /// Площадь среза в средней части
            [XmlElement(ElementName = "SectionSquareInMidPart")]
            [CanBeNull]
            public double? SectionSquareInMidPart { get; set; }

            /// <summary>
            /// </summary>
            /// Давление действующее всесторонне
            [XmlElement(ElementName = "PressAllRound")]
            [NotNull]
            public double? PressAllRound { get; set; }

            /// <summary>
            /// </summary>
            /// Признак ручного значения Коэффициента неоднородности
            [XmlElement(ElementName = "ManualKoefOfIrregularity")]
            [NotNull]
            public bool ManualKoefOfIrregularity { get; set; }

            /// <summary>
            /// </summary>
            /// Коэффициент неоднородности
            [XmlElement(ElementName = "KoefOfIrregularity")]
            [NotNull]
            public double? KoefOfIrregularity { get; set; }

            /// <summary>
            /// </summary>
            /// Признак ручного значения Модуля общей деформации
            [XmlElement(ElementName = "ManualE")]
            [NotNull]
            public bool ManualE { get; set; }

            /// <summary>
            /// </summary>
            /// Модуль общей деформации
            [XmlElement(ElementName = "E")]
            [NotNull]
            public double? E { get; set; }

            /// <summary>
            /// </summary>
            /// Признак ручного значения Модуля сдвига
            [XmlElement(ElementName = "ManualEShift")]
            [NotNull]
            public bool ManualEShift { get; set; }

            /// <summary>
            /// </summary>
            /// Модуль сдвига
            [XmlElement(ElementName = "EShift")]
            [NotNull]
            public double? EShift { get; set; }

            /// <summary>
            /// </summary>
            /// Признак ручного значения Коэффициент поперечной деформации
            [XmlElement(ElementName = "ManualKoefCross")]
            [NotNull]
            public bool ManualKoefCross { get; set; }

            /// <summary>
            /// </summary>
            /// Коэффициент поперечной деформации
            [XmlElement(ElementName = "KoefCross")]
            [NotNull]
            public double? KoefCross { get; set; }

            /// <summary>
            /// </summary>
            /// Признак ручного значения Характеристики поведения образца
            [XmlElement(ElementName = "ManualEv")]
            [NotNull]
            public bool ManualEv { get; set; }

            /// <summary>
            /// </summary>
            /// Признак ручного значения сопротивления сдвигу без ослабления (неразрушенного грунта)
            [XmlElement(ElementName = "ManualNotDrainShiftResistance")]
            [NotNull]
            public bool ManualNotDrainShiftResistance { get; set; }

            /// <summary>
            /// Сопротивление сдвигу без ослабления (неразрушенного грунта)
            /// </summary>
            [XmlElement(ElementName = "NotDrainShiftResistance")]
            public double? NotDrainShiftResistance { get; set; }

            /// <summary>
            /// </summary>
            /// Характеристики поведения образца
            [XmlElement(ElementName = "Ev")]
            [NotNull]
            public double? Ev { get; set; }


            /// <summary>
            /// </summary>
            /// Имя прибора на котором выполняется испытаний
            [XmlElement(ElementName = "DeviceName")]
            [NotNull]
            public string DeviceName { get; set; }

            /// <summary>
            /// Данные после испытаний (для определения веса)
            /// </summary>
            [XmlElement("WAfterTest")]
            [NotNull]
            public SimpleExperimentWithParallelData<WParallel> WAfterTest { get; set; }

            /// <summary>
            /// </summary>
            /// Данные этапов испытаний
            [XmlArray(ElementName = "MeasureTable")]
            [XmlArrayItem("MeasureTableRecord")]
            [NotNull]
            public List<TriaxCompressionMeasureTableDataRecord> MeasureTableDataRecords { get; set; }
        }


        #endregion



        #endregion


    }
}
