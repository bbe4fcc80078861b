/*
 * Grades rocky soil by Qsr into five solubility bands and stores the grade in Type. Without Qsr,
 * or with Qsr at or below 0, Type stays None.
 */
using Common.EnumExtensions;
using Common.Utils;
using System.Xml.Serialization;

namespace Sybedor.Calculates.SoilClassification.Properties.RockySoils
{
    /// <summary>
    /// Свойства скальных необводненных грунтов по коэффициенту растворимости
    /// </summary>
    public sealed class RockySoilByQsr : BaseSoilProperty<RockySoilByQsr.Properties>
    {
        /// <summary>
        /// Перечень типов
        /// </summary>
        [XmlType(TypeName = "RockySoilPropertiesByQsr")]
        public enum Properties : byte
        {
            /// <summary>
            /// Свойство не определено
            /// </summary>
            [EnumDescriptionPair]
            None,

            /// <summary>
            /// Нерастворимый
            /// </summary>
            [EnumDescriptionPair("нерастворимый")]
            Insoluble,

            /// <summary>
            /// Труднорастворимый
            /// </summary>
            [EnumDescriptionPair("труднорастворимый")]
            Sparingly,

            /// <summary>
            /// Среднерастворимый
            /// </summary>
            [EnumDescriptionPair("среднерастворимый")]
            MediumSoluble,

            /// <summary>
            /// Легкорастворимый
            /// </summary>
            [EnumDescriptionPair("легкорастворимый")]
            EasilySoluble,

            /// <summary>
            /// Сильнорастворимый
            /// </summary>
            [EnumDescriptionPair("сильнорастворимый")]
            HighlySoluble
        }


        private const string Table = "Таблица В.3";

        /// <summary>
        /// Название таблицы в СП 33-335-2015
        /// </summary>
        public override string TableName => Table;

        /// <summary>
        /// Расчет
        /// </summary>
        /// <param name="soilParams">Параметры грунта</param>
        public override void Calculate(SoilParams soilParams)
        {
            // Fallback for a missing Qsr or a value at or below 0.
            var type = Properties.None;
            if (soilParams.Qsr.HasValue)
            {
                // Bands are open below and closed above: (0, 0.01] insoluble, (0.01, 1] sparingly,
                // (1, 10] medium, (10, 100] easily soluble, and above 100 highly soluble. A
                // boundary belongs to the lower band, so Qsr = 10 gives MediumSoluble. The last
                // test is a plain comparison without the 1e-07 argument; Qsr = 100 is already
                // caught by the band before it.
                if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Qsr.Value, 0, 0.01, 1e-07))
                    type = Properties.Insoluble;
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Qsr.Value, 0.01, 1, 1e-07))
                    type = Properties.Sparingly;
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Qsr.Value, 1, 10, 1e-07))
                    type = Properties.MediumSoluble;
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Qsr.Value, 10, 100, 1e-07))
                    type = Properties.EasilySoluble;
                else if (soilParams.Qsr > 100)
                    type = Properties.HighlySoluble;
            }

            // Set after all the tests, so an unmatched value still overwrites the previous grade
            // with None.
            Type = type;
        }

    }
}
