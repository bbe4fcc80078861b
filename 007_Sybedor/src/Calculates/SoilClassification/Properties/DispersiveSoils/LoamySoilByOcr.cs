/*
 * Grades how compacted a loamy soil is from its Ocr ratio into four bands and stores the result in
 * Type. A null Ocr leaves None.
 */
using System;
using System.Xml.Serialization;
using Common.EnumExtensions;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    public sealed class LoamySoilByOcr : BaseSoilProperty<LoamySoilByOcr.Properties>
    {
        private const string Table = "Таблица В.10";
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
            if (soilParams.Ocr != null)
            {
                // The bands are Ocr ≤ 1, (1, 2], (2, 4] and above 4, tested in that order; e.g.
                // Ocr 2 gives NormStocked, while 2.01 gives OverStocked.
                if (MathUtils.LessOrEqual(soilParams.Ocr.Value, 1))
                {
                    type = Properties.NotStocked;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Ocr.Value, 1, 2))
                {
                    type = Properties.NormStocked;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.Ocr.Value, 2, 4))
                {
                    type = Properties.OverStocked;
                }
                else if (soilParams.Ocr.Value > 4)
                {
                    type = Properties.HighlyOverStocked;
                }
            }

            Type = type;
        }

        [XmlType(TypeName = "LoamySoilPropertiesByOCR")]
        public enum Properties : byte
        {
            [EnumDescriptionPair]
            None,
            /// <summary>
            /// As with the other description pairs here, each value carries a masculine and a
            /// feminine form.
            /// </summary>
            [EnumDescriptionPair("недоуплотненный", "недоуплотненная")]
            NotStocked,
            [EnumDescriptionPair("нормально уплотненный", "нормально уплотненная")]
            NormStocked,
            [EnumDescriptionPair("переуплотненный", "переуплотненная")]
            OverStocked,
            [EnumDescriptionPair("сильно переуплотненный", "сильно переуплотненная")]
            HighlyOverStocked
        }
    }
}
