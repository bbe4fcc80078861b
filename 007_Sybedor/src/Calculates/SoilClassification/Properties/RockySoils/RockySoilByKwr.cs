/*
 * Grades rocky soil by Kwr into three weathering bands and stores the grade in Type. A missing
 * Kwr, or a value outside every band, leaves None.
 */
using Common.EnumExtensions;
using Common.Utils;
using System.Xml.Serialization;

namespace Sybedor.Calculates.SoilClassification.Properties.RockySoils
{
    /// <summary>
    /// Свойства скальных грунтов по коэффициенту выветрелости
    /// </summary>
    public sealed class RockySoilByKwr : BaseSoilProperty<RockySoilByKwr.Properties>
    {
        /// <summary>
        /// Перечень типов
        /// </summary>
        [XmlType(TypeName = "RockySoilPropertiesByKwr")]
        public enum Properties : byte
        {
            /// <summary>
            /// Свойство не определено
            /// </summary>
            [EnumDescriptionPair]
            None,

            /// <summary>
            /// Слабовыветрелый
            /// </summary>
            [EnumDescriptionPair("слабовыветрелый")]
            WeaklyWeathered,

            /// <summary>
            /// Средневыветрелый
            /// </summary>
            [EnumDescriptionPair("средневыветрелый")]
            FairWeathered,

            /// <summary>
            /// Сильновыветрелый
            /// </summary>
            [EnumDescriptionPair("сильновыветрелый")]
            StronglyWeathered
        }

        private const string Table = "Таблица Б.4";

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
            // Kept when Kwr is absent, at or below 0, or at or above 1.
            var type = Properties.None;

            if (soilParams.Kwr.HasValue)
            {
                // Bands run from most to least weathered: (0, 0.8) strongly, [0.8, 0.9) fair,
                // [0.9, 1) weakly. Each helper gets 1e-07 as its last argument. Kwr = 0.85 fails
                // the first band and matches the second, giving FairWeathered. Kwr = 0.8 exactly
                // also gives FairWeathered, because the first band is open at 0.8.
                if (MathUtils.RangeLeftOpenedRightOpened(soilParams.Kwr.Value, 0, 0.8, 1e-07))
                    type = Properties.StronglyWeathered;
                else if (MathUtils.RangeLeftClosedRightOpened(soilParams.Kwr.Value, 0.8, 0.9, 1e-07))
                    type = Properties.FairWeathered;
                else if (MathUtils.RangeLeftClosedRightOpened(soilParams.Kwr.Value, 0.9, 1, 1e-07))
                    type = Properties.WeaklyWeathered;
            }

            Type = type;
        }
    }
}
