/*
 * Grades a loamy soil's sensitivity from St into five bands and writes the matching Properties
 * value to Type. A null St gives None.
 */
using System;
using System.Xml.Serialization;
using Common.EnumExtensions;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    public sealed class LoamySoilBySt : BaseSoilProperty<LoamySoilBySt.Properties>
    {
        private const string Table = "Таблица В.8";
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
            if (soilParams.St != null)
            {
                // The first band is (0, 1], so an St of 0 or below matches nothing and stays None.
                // The L and Ocr classifiers differ here: their first band has no lower bound.
                if (MathUtils.RangeLeftOpenedRightClosed(soilParams.St.Value, 0, 1))
                {
                    type = Properties.NotSensitive;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.St.Value, 1, 2))
                {
                    type = Properties.LowSensitive;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.St.Value, 2, 4))
                {
                    // A boundary value belongs to the lower band, so St = 4 gives MidSensitive and
                    // St = 4.5 gives HighlySensitive.
                    type = Properties.MidSensitive;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.St.Value, 4, 8))
                {
                    type = Properties.HighlySensitive;
                }
                else if (MathUtils.More(soilParams.St.Value, 8))
                {
                    // More is a strict test, and a value of exactly 8 has already been taken by
                    // the (4, 8] band.
                    type = Properties.ExtraSensitive;
                }
            }

            Type = type;
        }

        [XmlType(TypeName = "LoamySoilPropertiesBySt")]
        public enum Properties : byte
        {
            [EnumDescriptionPair]
            None,
            [EnumDescriptionPair("нечувствительный", "нечувствительная")]
            NotSensitive,
            [EnumDescriptionPair("низкочувствительный", "низкочувствительная")]
            LowSensitive,
            [EnumDescriptionPair("среднечувствительный", "среднечувствительная")]
            MidSensitive,
            [EnumDescriptionPair("очень чувствительный", "очень чувствительная")]
            HighlySensitive,
            [EnumDescriptionPair("чрезвычайно чувствительный", "чрезвычайно чувствительная")]
            ExtraSensitive
        }
    }
}
