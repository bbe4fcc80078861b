using System.Xml.Serialization;

namespace Sybedor.Experiments.Mechanical.TriaxCompression.Measures
{
    /// <summary>
    /// Одна точка измерения трехосного сжатия,
    /// отраженная в таблице измерений на странице трехосного сжатия
    /// </summary>
    public class TriaxCompressionMeasureTableDataRecord
    {
        /// <summary>
        /// Ссылка на родителя
        /// </summary>
        [XmlIgnore]
        public TriaxCompressionMeasure Parent { get; set; }

        #region DataPoint: 

        /// <summary>
        /// Первое главное напряжение - разница давления, кПа 
        /// </summary>
        [XmlElement(ElementName = "Sigma1")]
        public double? Sigma1 { get; set; }

        /// <summary>
        /// Разница вертикальных деформаций, мкм
        /// </summary>
        [XmlElement(ElementName = "DeltaH")]
        public double? DeltaH { get; set; }

        /// <summary>
        /// Разница объемных деформаций, мкм
        /// </summary>
        [XmlElement(ElementName = "DeltaV")]
        public double? DeltaV { get; set; }

        /// <summary>
        /// Порово давление, кПа
        /// </summary>
        [XmlElement(ElementName = "U")]
        public double? U { get; set; }

        /// <summary>
        /// Свойства, вычисленнные для точки
        /// </summary>

        /// <summary>
        /// Параметр Ai - параметр интенсивности деформации
        /// </summary>
        [XmlIgnore]
        public double? Ai => Parent.Calculator.Ai(this);

        /// <summary>
        /// Напряжение сдвига, кПа
        /// </summary>
        [XmlIgnore]
        public double? Sigma1Sigma3 => Parent.Calculator.Sigma1Sigma3(this);

        #endregion

        #region Source props:
        [XmlElement("ManualDestroyLoad")]
        public bool ManualDestroyLoad { get; set; }
        [XmlElement("ManualConsolidateReconsolidate")]
        public bool ManualConsolidateReconsolidate { get; set; }
        [XmlElement("ManualE")]
        public bool ManualE { get; set; }
        [XmlElement("ManualKoefCross")]
        public bool ManualKoefCross { get; set; }
        #endregion

        #region Display props:
        /// <summary>
        /// Железный ввод или рассчитанное  на основе 
        /// сигма и дельта значение 
        /// </summary>
        [XmlElement(ElementName = "E1")]
        public double? E1 { get; set; }

        /// <summary>
        /// Железный ввод или рассчитанное  на основе 
        /// сигма и дельта значение 
        /// </summary>
        [XmlElement(ElementName = "Ev")]
        public double? Ev { get; set; }

        [XmlIgnore]
        public double? EvProp
        {
            // A calculated value takes precedence; the stored Ev is used only when the calculator
            // returns null.
            get => Parent.Calculator.Ev(this) ?? Ev;
            set => Ev = value;
        }
        [XmlIgnore]
        public double? E1Prop
        {
            // As with EvProp, the stored E1 shows only when nothing can be calculated, and the
            // setter writes only the stored value.
            get => Parent.Calculator.E1(this) ?? E1;
            set => E1 = value;
        }
        #endregion
        
    }
}
