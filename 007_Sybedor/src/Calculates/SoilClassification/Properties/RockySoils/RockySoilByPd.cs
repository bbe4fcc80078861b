/*
 * Grades rocky soil by density into four bands and writes the grade to Type. The Frozen flag
 * decides whether the frozen or the thawed density is used. A missing density, or one at or below
 * 0, leaves None.
 */
using Common.EnumExtensions;
using Common.Utils;
using System.Xml.Serialization;

namespace Sybedor.Calculates.SoilClassification.Properties.RockySoils
{
    /// <summary>
    /// Свойства скальных грунтов по плотности
    /// </summary>
    public sealed class RockySoilByPd : BaseSoilProperty<RockySoilByPd.Properties>
    {
        /// <summary>
        /// Перечень типов
        /// </summary>
        [XmlType(TypeName = "RockySoilPropertiesByPd")]
        public enum Properties : byte
        {
            /// <summary>
            /// Свойство не определено
            /// </summary>
            [EnumDescriptionPair]
            None,

            /// <summary>
            /// Очень плотный
            /// </summary>
            [EnumDescriptionPair("очень плотный")]
            VeryTight,

            /// <summary>
            /// Плотный
            /// </summary>
            [EnumDescriptionPair("плотный")]
            Tight,

            /// <summary>
            /// Средней плотности
            /// </summary>
            [EnumDescriptionPair("средней плотности")]
            MediumDensity,

            /// <summary>
            /// Низкой плотности
            /// </summary>
            [EnumDescriptionPair("низкой плотности")]
            LowDensity
        }

        private const string Table = "Таблица Б.2";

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
            var type = Properties.None;
            // Only the Frozen flag picks the source. A frozen sample without PdFrozen gets None
            // even when Pd is present, because nothing falls back to Pd.
            var pd = soilParams.Frozen ? soilParams.PdFrozen : soilParams.Pd;
            if (pd.HasValue)
            {
                // Bands go from densest down: at least 2.5 very tight, [2.1, 2.5) tight, [1.2,
                // 2.1) medium, (0, 1.2) low. A boundary goes to the denser band, so pd = 2.1 gives
                // Tight and pd = 1.2 gives MediumDensity.
                if (MathUtils.GreaterEqual(pd.Value, 2.5, 1e-07))
                    type = Properties.VeryTight;
                else if (MathUtils.RangeLeftClosedRightOpened(pd, 2.1, 2.5, 1e-07))
                    type = Properties.Tight;
                else if (MathUtils.RangeLeftClosedRightOpened(pd, 1.2, 2.1, 1e-07))
                    type = Properties.MediumDensity;
                else if (MathUtils.RangeLeftOpenedRightOpened(pd, 0, 1.2, 1e-07))
                    type = Properties.LowDensity;
            }

            Type = type;
        }
    }
}
