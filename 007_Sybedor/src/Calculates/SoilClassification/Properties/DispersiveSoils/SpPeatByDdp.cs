/*
 * Splits peat into slightly and highly decomposed by Ddp, with 20 as the boundary, and writes the
 * result to Type.
 */
using System;
using System.Xml.Serialization;
using Common.EnumExtensions;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    public sealed class SpPeatByDdp : BaseSoilProperty<SpPeatByDdp.Properties>
    {
        private const string Table = "Таблица Б.21";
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
            // A value of exactly 20 falls on the slightly decomposed side, while 25 gives
            // HighlyDecomposed. If neither comparison holds, Type is set to None.
            if (MathUtils.LessEqual(soilParams.Ddp, 20))
            {
                type = Properties.SlightlyDecomposed;
            }
            else if (MathUtils.Greater(soilParams.Ddp, 20))
            {
                type = Properties.HighlyDecomposed;
            }

            Type = type;
        }

        [XmlType(TypeName = "SpPeatPropertiesByDdp")]
        public enum Properties : byte
        {
            [EnumDescriptionPair]
            None,
            [EnumDescriptionPair("слаборазложившийся")]
            SlightlyDecomposed,
            [EnumDescriptionPair("хорошоразложившийся")]
            HighlyDecomposed
        }
    }
}
