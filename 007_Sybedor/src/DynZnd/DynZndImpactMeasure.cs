namespace Sybedor.DynZnd
{
    using System;
    using System.Xml.Serialization;
    using global::Common.Utils;

    /// <summary>
    /// Используемые данные измерения
    /// </summary>
    public sealed class DynZndImpactMeasure
    {
        /// <summary>
        /// Глубина измерения, м
        /// </summary>
        [XmlElement(ElementName = "Depth")]
        public double Depth { get; set; }

        /// <summary>
        /// Количество ударов (введённое)
        /// </summary>
        [XmlElement(ElementName = "N")]
        public int N { get; set; }

        /// <summary>
        /// Высота падения молота, м
        /// </summary>
        [XmlElement(ElementName = "H")]
        public double H { get; set; }

        /// <summary>
        /// Удельное сопротивление динамическому зондированию, Мпа
        /// </summary>
        [XmlElement(ElementName = "Pdi")]
        public double Pdi { get; set; }

        /// <summary>
        /// Гуид измерения Pdi
        /// </summary>
        [XmlElement(ElementName = "PdiGuid")]
        public Guid PdiGuid { get; set; }

        /// <summary>
        /// Поправочный коэффициент для дин зонда
        /// </summary>
        [XmlElement(ElementName = "K1")]
        public double? K1 { get; set; }

        /// <summary>
        /// Поправочный коэффициент для дин зонда
        /// </summary>
        [XmlElement(ElementName = "K2")]
        public double? K2 { get; set; }

        /// <summary>
        /// Площадь конуса, см2
        /// </summary>
        [XmlElement(ElementName = "DynZndTareA")]
        public double DynZndTareA { get; set; }

        /// <summary>
        /// Гуид вида грунта (Не сериализуется)
        /// </summary>
        [XmlIgnore]
        public Guid IgeGuidGroup { get; set; }

        /// <summary>
        /// Фактическое число ударов(Не сериализуется)
        /// </summary>
        [XmlIgnore]
        public double? NStrokes => this.K1 != null && this.K2 != null
            ? this.N * this.K1 * this.K2
            : null;

        /// <summary>
        /// Pd(Не сериализуется). Сопротивление динамическому зондированию, Мпа
        /// </summary>
        [XmlIgnore]
        public double? Pd => !MathUtils.Equals(this.H, 0.0)
            ? (this.DynZndTareA * this.K1 * this.K2 * this.N) / (10000 * this.H)
            : null;

        /// <summary>
        /// Сделать копию
        /// </summary>
        /// <returns>Копия</returns>
        public DynZndImpactMeasure Clone()
        {
            // Only the XML-serialized fields are copied; IgeGuidGroup and the computed values are
            // not carried over.
            return new DynZndImpactMeasure
            {
                Depth = this.Depth,
                N = this.N,
                H = this.H,
                Pdi = this.Pdi,
                PdiGuid = this.PdiGuid,
                K1 = this.K1,
                K2 = this.K2,
                DynZndTareA = this.DynZndTareA
            };
        }
    }
}
