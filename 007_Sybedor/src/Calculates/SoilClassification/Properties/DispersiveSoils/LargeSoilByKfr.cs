/*
 * Grades coarse soil strength from the coefficient Kfr into five adjacent bands, each open on the
 * left and closed on the right by the helper's name, and stores the matching Properties value in
 * Type.
 */
using System;
using System.Xml.Serialization;
using Common.EnumExtensions;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    public sealed class LargeSoilByKfr : BaseSoilProperty<LargeSoilByKfr.Properties>
    {
        private const string Table = "Таблица Б.12";
        public override string TableName
        {
            get
            {
                return Table;
            }
        }

        public override void Calculate(SoilParams soilParams)
        {
            var type = Properties.None;
            // A null Kfr, a Kfr ≤ 0 or a Kfr > 1 matches no band and leaves None.
            if (soilParams.Kfr != null)
            {
                // Bands are tested in ascending order and share endpoints, so a boundary value
                // belongs to the lower band: 0.05 gives VeryDurable, and 0.25 lands in (0.2, 0.3]
                // and gives MediumStrength.
                if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Kfr.Value, 0, 0.05))
                {
                    type = Properties.VeryDurable;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Kfr.Value, 0.05, 0.2))
                {
                    type = Properties.Durable;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Kfr.Value, 0.2, 0.3))
                {
                    type = Properties.MediumStrength;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Kfr.Value, 0.3, 0.4))
                {
                    type = Properties.LowStrength;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Kfr.Value, 0.4, 1))
                {
                    type = Properties.ReducedStrength;
                }
            }

            Type = type;
        }

        /// <summary>
        /// Gives this nested Properties enum its own XML type name, distinct from the other nested
        /// enums that are also called Properties.
        /// </summary>
        [XmlType(TypeName = "LargeSoilPropertiesByKfr")]
        public enum Properties : byte
        {
            [EnumDescriptionPair]
            None,
            [EnumDescriptionPair("очень прочные")]
            VeryDurable,
            [EnumDescriptionPair("прочные")]
            Durable,
            [EnumDescriptionPair("средней прочности")]
            MediumStrength,
            [EnumDescriptionPair("малопрочные")]
            LowStrength,
            [EnumDescriptionPair("пониженной прочности")]
            ReducedStrength
        }
    }
}
