/*
 * Grades a loamy soil's strength from TriaxCu, scaled by 1000, into seven bands and writes the
 * matching Properties value to Type.
 */
using System;
using System.Xml.Serialization;
using Common.EnumExtensions;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    public sealed class LoamySoilByTriaxCu : BaseSoilProperty<LoamySoilByTriaxCu.Properties>
    {
        private const string Table = "Таблица В.7";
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
            // Nullable multiplication keeps null as null, so a missing TriaxCu skips the grading
            // and leaves None. The thresholds below apply to the scaled value; e.g. TriaxCu 0.05
            // becomes 50.
            var triaxCu = soilParams.TriaxCu * 1000;
            if (triaxCu != null)
            {
                // The bands are ≤ 10, (10, 20], (20, 40], (40, 75], (75, 150], (150, 300] and
                // above 300. The scaled 50 from the example falls in (40, 75] and gives
                // MidSolidity.
                if (MathUtils.LessOrEqual(triaxCu.Value, 10))
                {
                    type = Properties.SuperLowSolidity;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(triaxCu, 10, 20))
                {
                    // These middle checks pass the nullable value itself, while the first and last
                    // checks pass .Value. Null cannot reach either kind because of the check
                    // above.
                    type = Properties.VeryLowSolidity;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(triaxCu, 20, 40))
                {
                    type = Properties.LowSolidity;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(triaxCu, 40, 75))
                {
                    type = Properties.MidSolidity;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(triaxCu, 75, 150))
                {
                    type = Properties.HighSolidity;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(triaxCu, 150, 300))
                {
                    type = Properties.VeryHighSolidity;
                }
                else if (MathUtils.More(triaxCu.Value, 300))
                {
                    type = Properties.SuperHighSolidity;
                }
            }

            Type = type;
        }

        [XmlType(TypeName = "LoamySoilPropertiesByTriaxCu")]
        public enum Properties : byte
        {
            [EnumDescriptionPair]
            None,
            [EnumDescriptionPair("чрезвычайно низкой прочности")]
            SuperLowSolidity,
            [EnumDescriptionPair("очень низкой прочности")]
            VeryLowSolidity,
            [EnumDescriptionPair("низкой прочности")]
            LowSolidity,
            [EnumDescriptionPair("средней прочности")]
            MidSolidity,
            [EnumDescriptionPair("высокой прочности")]
            HighSolidity,
            [EnumDescriptionPair("очень высокой прочности")]
            VeryHighSolidity,
            [EnumDescriptionPair("чрезвычайно высокой прочности")]
            SuperHighSolidity
        }
    }
}
