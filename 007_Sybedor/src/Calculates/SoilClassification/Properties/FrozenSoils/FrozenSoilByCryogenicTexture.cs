/*
 * Gives the cryogenic texture of a frozen soil as one of the Properties values, but computes
 * nothing. Calculate copies SoilParams.FrozenSoilCryogenicTexture straight into the inherited
 * Type. The enum carries DataContract and EnumMember attributes beside XmlType, so it has fixed
 * names for both data-contract and XML serialization. Each EnumMember value matches its member
 * name, which keeps the serialized text separate from the identifier.
 */
using Common.EnumExtensions;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Sybedor.Calculates.SoilClassification.Properties.FrozenSoils
{
    /// <summary>
    /// Свойства мерзлого грунта по криотекстуре
    /// </summary>
    public sealed class FrozenSoilByCryogenicTexture : BaseSoilProperty<FrozenSoilByCryogenicTexture.Properties>
    {
        /// <summary>
        /// Перечень типов
        /// </summary>
        [DataContract(Name = "FrozenSoilPropertiesByCryogenicTexture", Namespace = "")]
        [XmlType(TypeName = "FrozenSoilPropertiesByCryogenicTexture")]
        public enum Properties : byte
        {
            /// <summary>
            /// Свойство не определено
            /// </summary>
            [EnumDescriptionPair]
            [EnumMember(Value = "None")]
            None,

            /// <summary>
            /// Трещинная
            /// </summary>
            [EnumDescriptionPair("трещинная")]
            [EnumMember(Value = "Fracture")]
            Fracture,

            /// <summary>
            /// Пластовая
            /// </summary>
            [EnumDescriptionPair("пластовая")]
            [EnumMember(Value = "Stratum")]
            Stratum,

            /// <summary>
            /// Полостная
            /// </summary>
            [EnumDescriptionPair("полостная")]
            [EnumMember(Value = "Cavity")]
            Cavity,

            /// <summary>
            /// Жильная
            /// </summary>
            [EnumDescriptionPair("жильная")]
            [EnumMember(Value = "Vein")]
            Vein,

            /// <summary>
            /// Массивная
            /// </summary>
            [EnumDescriptionPair("массивная")]
            [EnumMember(Value = "Massive")]
            Massive,

            /// <summary>
            /// Порфировидная
            /// </summary>
            [EnumDescriptionPair("порфировидная")]
            [EnumMember(Value = "Porphyritic")]
            Porphyritic,

            /// <summary>
            /// Корковая
            /// </summary>
            [EnumDescriptionPair("корковая")]
            [EnumMember(Value = "Cortical")]
            Cortical,

            /// <summary>
            /// Базальная
            /// </summary>
            [EnumDescriptionPair("базальная")]
            [EnumMember(Value = "Basal")]
            Basal,

            /// <summary>
            /// Слоистая
            /// </summary>
            [EnumDescriptionPair("слоистая")]
            [EnumMember(Value = "Layer")]
            Layer,

            /// <summary>
            /// Сетчатая
            /// </summary>
            [EnumDescriptionPair("сетчатая")]
            [EnumMember(Value = "Net")]
            Net,

            /// <summary>
            /// Атакситовая
            /// </summary>
            [EnumDescriptionPair("атакситовая")]
            [EnumMember(Value = "Ataxic")]
            Ataxic,

            /// <summary>
            /// Линзовидная
            /// </summary>
            [EnumDescriptionPair("линзовидная")]
            [EnumMember(Value = "Lenticular")]
            Lenticular
        }

        /// <summary>
        /// Unlike the table-based properties, this holds a heading word rather than a table number;
        /// TableName returns it unchanged.
        /// </summary>
        private const string Table = "Криотекстура";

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
            // A direct copy with no checks. Whatever the caller stored, None included, becomes the
            // result, and a later recalculation only reflects changes made in SoilParams.
            Type = soilParams.FrozenSoilCryogenicTexture;
        }
    }
}
