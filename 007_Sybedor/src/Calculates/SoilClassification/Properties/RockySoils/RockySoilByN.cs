/*
 * Grades rocky soil by N into four porosity bands and writes the grade to Type. Without N, or for
 * N at or below 0 or above 100, Type stays None.
 */
using Common.EnumExtensions;
using Common.Utils;
using System.Xml.Serialization;

namespace Sybedor.Calculates.SoilClassification.Properties.RockySoils
{
    /// <summary>
    /// Свойства скальных грунтов пористости
    /// </summary>
    public sealed class RockySoilByN : BaseSoilProperty<RockySoilByN.Properties>
    {
        /// <summary>
        /// Перечень типов
        /// </summary>
        [XmlType(TypeName = "RockySoilPropertiesByN")]
        public enum Properties : byte
        {
            /// <summary>
            /// Свойство не определено
            /// </summary>
            [EnumDescriptionPair]
            None,

            /// <summary>
            /// Непористый
            /// </summary>
            [EnumDescriptionPair("непористый")]
            NonPorous,

            /// <summary>
            /// Слабопористый
            /// </summary>
            [EnumDescriptionPair("слабопористый")]
            SlightlyPorous,

            /// <summary>
            /// Среднепористый
            /// </summary>
            [EnumDescriptionPair("среднепористый")]
            MediumPorous,

            /// <summary>
            /// Сильнопористый
            /// </summary>
            [EnumDescriptionPair("сильнопористый")]
            HighlyPorous
        }

        private const string Table = "Таблица Б.3";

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
            // Fallback for a missing or out-of-range N.
            var type = Properties.None;

            if (soilParams.N.HasValue)
            {
                // Every band is open at its lower end and closed at its upper: (0, 3] non-porous,
                // (3, 10] slightly, (10, 30] medium, (30, 100] highly porous. A boundary value
                // therefore falls in the lower band: N = 10 gives SlightlyPorous, N = 10.5 gives
                // MediumPorous.
                if (MathUtils.RangeLeftOpenedRightClosed(soilParams.N.Value, 0, 3, 1e-07))
                    type = Properties.NonPorous;
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.N.Value, 3, 10, 1e-07))
                    type = Properties.SlightlyPorous;
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.N.Value, 10, 30, 1e-07))
                    type = Properties.MediumPorous;
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.N.Value, 30, 100, 1e-07))
                    type = Properties.HighlyPorous;
            }
            // Written once at the end, so each call replaces the previous grade, with None if
            // nothing matched.
            Type = type;
        }
    }
}
