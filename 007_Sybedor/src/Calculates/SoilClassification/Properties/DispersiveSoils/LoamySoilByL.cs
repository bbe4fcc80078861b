/*
 * Grades a loamy soil's stickiness from L into four bands and stores the matching Properties value
 * in Type. A null L leaves None.
 */
using System;
using System.Xml.Serialization;
using Common.EnumExtensions;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    public sealed class LoamySoilByL : BaseSoilProperty<LoamySoilByL.Properties>
    {
        private const string Table = "Таблица В.9";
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
            if (soilParams.L != null)
            {
                // The bands are L ≤ 5, (5, 10], (10, 25] and above 25, so together they cover
                // every non-null value; e.g. L = 10 falls in the second band and gives LowSticky.
                if (MathUtils.LessOrEqual(soilParams.L.Value, 5))
                {
                    type = Properties.NotSticky;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.L.Value, 5, 10))
                {
                    type = Properties.LowSticky;
                }
                else if (MathUtils.RangeLeftOpenedRightClosed(soilParams.L.Value, 10, 25))
                {
                    type = Properties.MidSticky;
                }
                else if (soilParams.L.Value > 25)
                {
                    type = Properties.HighlySticky;
                }
            }

            Type = type;
        }

        [XmlType(TypeName = "LoamySoilPropertiesByL")]
        public enum Properties : byte
        {
            [EnumDescriptionPair]
            None,
            /// <summary>
            /// Each value carries a masculine and a feminine form of its description.
            /// </summary>
            [EnumDescriptionPair("неприлипающий", "неприлипающая")]
            NotSticky,
            [EnumDescriptionPair("слабоприлипающий", "слабоприлипающая")]
            LowSticky,
            [EnumDescriptionPair("среднеприлипающий", "среднеприлипающая")]
            MidSticky,
            [EnumDescriptionPair("сильноприлипающий", "сильноприлипающая")]
            HighlySticky
        }
    }
}
