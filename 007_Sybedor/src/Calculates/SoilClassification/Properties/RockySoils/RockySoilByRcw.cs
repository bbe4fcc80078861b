/*
 * Grades rocky soil by Rcw into seven strength bands, from very strong down to very low, and
 * stores the grade in Type. The tests run from the highest band down and stop at the first match.
 * A missing or negative Rcw leaves None.
 */
using Common.EnumExtensions;
using Common.Utils;
using System.Xml.Serialization;

namespace Sybedor.Calculates.SoilClassification.Properties.RockySoils
{
    /// <summary>
    /// Свойства скальных грунтов по прочности на одноосное сжатие в водонасыщенном состоянии
    /// </summary>
    public sealed class RockySoilByRcw : BaseSoilProperty<RockySoilByRcw.Properties>
    {
        /// <summary>
        /// Перечень типов
        /// </summary>
        [XmlType(TypeName = "RockySoilPropertiesByRcw")]
        public enum Properties : byte
        {
            /// <summary>
            /// Свойство не определено
            /// </summary>
            [EnumDescriptionPair]
            None,

            /// <summary>
            /// Очень прочный
            /// </summary>
            [EnumDescriptionPair("очень прочный")]
            VeryStrong,

            /// <summary>
            /// Прочный
            /// </summary>
            [EnumDescriptionPair("прочный")]
            Sturdy,

            /// <summary>
            /// Средней прочности
            /// </summary>
            [EnumDescriptionPair("средней прочности")]
            MediumStrength,

            /// <summary>
            /// Малопрочный
            /// </summary>
            [EnumDescriptionPair("малопрочный")]
            SoftStrength,

            /// <summary>
            /// Пониженной прочности
            /// </summary>
            [EnumDescriptionPair("пониженной прочности")]
            ReducedStrength,

            /// <summary>
            /// Низкой прочности
            /// </summary>
            [EnumDescriptionPair("низкой прочности")]
            LowStrength,

            /// <summary>
            /// Очень низкой прочности
            /// </summary>
            [EnumDescriptionPair("очень низкой прочности")]
            VeryLowStrength
        }

        private const string Table = "Таблица Б.1";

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
            // Fallback for a missing Rcw or one below 0.
            var type = Properties.None;

            if (soilParams.Rcw.HasValue)
            {
                // Bands are closed below and open above: at least 120 very strong, [50, 120)
                // sturdy, [15, 50) medium, [5, 15) soft, [3, 5) reduced, [1, 3) low, [0, 1) very
                // low. A boundary goes to the stronger band, so Rcw = 50 gives Sturdy and Rcw = 15
                // gives MediumStrength. Zero falls in the last band and gives VeryLowStrength.
                if (MathUtils.GreaterEqual(soilParams.Rcw.Value, 120, 1e-07))
                    type = Properties.VeryStrong;
                else if (MathUtils.RangeLeftClosedRightOpened(soilParams.Rcw.Value, 50, 120, 1e-07))
                    type = Properties.Sturdy;
                else if (MathUtils.RangeLeftClosedRightOpened(soilParams.Rcw.Value, 15, 50, 1e-07))
                    type = Properties.MediumStrength;
                else if (MathUtils.RangeLeftClosedRightOpened(soilParams.Rcw.Value, 5, 15, 1e-07))
                    type = Properties.SoftStrength;
                else if (MathUtils.RangeLeftClosedRightOpened(soilParams.Rcw.Value, 3, 5, 1e-07))
                    type = Properties.ReducedStrength;
                else if (MathUtils.RangeLeftClosedRightOpened(soilParams.Rcw.Value, 1, 3, 1e-07))
                    type = Properties.LowStrength;
                else if (MathUtils.RangeLeftClosedRightOpened(soilParams.Rcw.Value, 0, 1, 1e-07))
                    type = Properties.VeryLowStrength;
            }

            // Assigned even when no band matched, so a grade left from an earlier call is cleared.
            Type = type;
        }
    }
}
