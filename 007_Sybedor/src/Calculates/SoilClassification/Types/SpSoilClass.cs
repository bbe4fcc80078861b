/*
 * Holds one of five soil classes, None included, as Type. Three flags report whether that class is
 * frozen, rocky or dispersive.
 */
using System.Xml.Serialization;
using Common.EnumExtensions;

namespace Sybedor.Calculates.SoilClassification.Types
{
    /// <summary>
    /// Виды грунтов
    /// </summary>
    public sealed class SpSoilClass : BaseSoilType<SpSoilClass.Types>
    {
        /// <summary>
        /// Перечень типов
        /// </summary>
        [XmlType(TypeName = "SpSoilClassTypes")]
        public enum Types : byte
        {
            /// <summary>
            /// Не определен
            /// </summary>
            [EnumDescriptionPair("не определен")]
            None,

            /// <summary>
            /// Дисперсный
            /// </summary>
            [EnumDescriptionPair("дисперсный")]
            DispersiveSoil,

            /// <summary>
            /// Скальный
            /// </summary>
            [EnumDescriptionPair("скальный")]
            RockySoil,

            /// <summary>
            /// Мерзлый
            /// </summary>
            [EnumDescriptionPair("мерзлый")]
            FrozenSoil,

            /// <summary>
            /// Насыпной
            /// </summary>
            [EnumDescriptionPair("насыпной")]
            PouredSoil
        }

        /// <summary>
        /// Each flag compares Type with one member. For PouredSoil or None, all three are false.
        /// </summary>
        public bool IsFrozen => Type == Types.FrozenSoil;

        public bool IsRocky => Type == Types.RockySoil;

        public bool IsDispersive => Type == Types.DispersiveSoil;

        /// <summary>
        /// Always null, whatever Type holds.
        /// </summary>
        public override string Description => null;
    }
}
