using Common.EnumExtensions;
using Common.Utils;
using System.Xml.Serialization;

namespace Sybedor.Calculates.SoilClassification.Properties.RockySoils
{
    /// <summary>
    /// Свойства скальных грунтов по коэффициенту размягчаемости
    /// </summary>
    public sealed class RockySoilByKsof : BaseSoilProperty<RockySoilByKsof.Properties>
    {
        /// <summary>
        /// Перечень типов
        /// </summary>
        [XmlType(TypeName = "RockySoilPropertiesByKsof")]
        public enum Properties : byte
        {
            /// <summary>
            /// Свойство не определено
            /// </summary>
            [EnumDescriptionPair]
            None,

            /// <summary>
            /// Неразмягчаемый
            /// </summary>
            [EnumDescriptionPair("неразмягчаемый")]
            NoMalaxation,

            /// <summary>
            /// Размягчаемый
            /// </summary>
            [EnumDescriptionPair("размягчаемый")]
            Malaxation
        }

        /// <summary>
        /// Reported through TableName as the source table for this rating.
        /// </summary>
        private const string Table = "Таблица Б.5";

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
            if (soilParams.Ksof.HasValue)
            {
                // 0.75 and above is non-softening, and (0, 0.75) is softening. For example, 0.75
                // gives NoMalaxation. Zero or below stays None.
                if (MathUtils.GreaterEqual(soilParams.Ksof.Value, 0.75, 1e-07))
                    type = Properties.NoMalaxation;
                else if (MathUtils.RangeLeftOpenedRightOpened(soilParams.Ksof.Value, 0, 0.75, 1e-07))
                    type = Properties.Malaxation;
            }

            // Type is always assigned, so a null Ksof resets the result to None.
            Type = type;
        }
    }
}
