using Common.EnumExtensions;
using System.Xml.Serialization;

namespace Sybedor.Calculates.SoilClassification.Properties.FrozenSoils
{
    /// <summary>
    /// Свойства мерзлых скальных грунтов по температуре
    /// </summary>
    public sealed class FrozenNotSaltedRockySoilByT : BaseSoilProperty<FrozenNotSaltedRockySoilByT.Properties>
    {
        /// <summary>
        /// Перечень типов
        /// </summary>
        [XmlType(TypeName = "FrozenNotSaltedRockySoilPropertiesByT")]
        public enum Properties : byte
        {
            /// <summary>
            /// Свойство не определено
            /// </summary>
            [EnumDescriptionPair]
            None,

            /// <summary>
            /// Твердомерзлый
            /// </summary>
            [EnumDescriptionPair("твердомерзлый")]
            FirmlyFrozen
        }

        /// <summary>
        /// This table is shared with the clayey frozen rating.
        /// </summary>
        private const string Table = "Таблица В.12";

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
            // Any temperature strictly below zero counts as firmly frozen, with no tolerance. T of
            // 0 or null gives None.
            Type = soilParams.T.HasValue && soilParams.T.Value < 0 ? Properties.FirmlyFrozen : Properties.None;
        }
    }
}
