/*
 * Grades Sr into three water-saturation bands with bounds 0, 0.5, 0.8 and 1.0, tested in order,
 * and writes the band, or None, to the inherited Type. Unlike the other classes, it has no band
 * above its top bound.
 */
using Common.EnumExtensions;
using System;
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    public sealed class SoilBySr : BaseSoilProperty<SoilBySr.Properties>
    {
        private const string Table = "Таблица Б.9";
        public override string TableName { get { return Table; } }

        public override void Calculate(SoilParams soilParams)
        {
            Properties type = Properties.None;

            // There is no branch beyond the 1.0 band, so a null Sr or a value that no range
            // accepts stays None.
            if (soilParams.Sr.HasValue)
            {
                if (soilParams.Sr.Value.RangeLeftOpenedRightClosed(0, 0.5, 0.0000001))
                    type = Properties.SmallDegreeWaterSaturation;
                else if (soilParams.Sr.Value.RangeLeftOpenedRightClosed(0.5, 0.8, 0.0000001))
                    type = Properties.AverageDegreeWaterSaturation;
                else if (soilParams.Sr.Value.RangeLeftOpenedRightClosed(0.8, 1.0, 0.0000001))
                    type = Properties.WaterSaturated;
            }

            Type = type;
        }

        [XmlType(TypeName = "SoilPropertiesBySr")]
        public enum Properties : byte
        {
            [EnumDescriptionPair()]
            None = 0,

            /// <summary>
            /// The first two values pass null as the second description, unlike the pairs in the
            /// other classes.
            /// </summary>
            [EnumDescriptionPair("малой степени водонасыщения", null)]
            SmallDegreeWaterSaturation = 1,

            [EnumDescriptionPair("средней степени водонасыщения", null)]
            AverageDegreeWaterSaturation = 2,

            [EnumDescriptionPair("водонасыщенный", "водонасыщенная")]
            WaterSaturated = 3
        }
    }
}
