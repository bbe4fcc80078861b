/*
 * Detects a mixed coarse soil, where the 2–10 and 10–200 fractions are close in size, and names
 * the mix after the GroundType given at construction. Calculate compares the absolute difference
 * of the two fractions with AppOptions.Instance.LargeSoilMixDiff. GetMixedType maps GroundType to
 * the one mixed name that applies, and IsHiddenProperty uses the same mapping so that only that
 * name is offered.
 */
using System;
using System.Xml.Serialization;
using Common.EnumExtensions;
using Sybedor.Options;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
    using Types = Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types;

    public sealed class LargeSoilMixDiffT7 : BaseSoilProperty<LargeSoilMixDiffT7.Properties>
    {
        private const string Table = "Прим. к таблице Б.7";
        /// <summary>
        /// Fixed at construction. The parameterless constructor sets None, for which GetMixedType
        /// yields None, so Calculate can then only produce None.
        /// </summary>
        private Types GroundType { get; set; }

        /// <param name="type"> Тип крупнообломочного привелич</param>
        public LargeSoilMixDiffT7(Types type)
        {
            GroundType = type;
        }

        public LargeSoilMixDiffT7()
        {
            GroundType = Types.None;
        }

        public override string TableName
        {
            get
            {
                return Table;
            }
        }

        public override void Calculate(SoilParams soilParams)
        {
            // Reset first so that a null fraction or a large difference leaves None rather than an
            // earlier result.
            Type = Properties.None;
            // This is nullable arithmetic: if either fraction is null the difference is null and
            // the check below fails.
            var domination = soilParams.DiameterFrom2To10 - soilParams.DiameterFrom10To200;
            // The comparison is strict; e.g. fractions 30 and 28 give |2|, which marks a mix only
            // when the option is greater than 2.
            if (domination != null
                && Math.Abs(domination.Value) < AppOptions.Instance.LargeSoilMixDiff)
            {
                Type = GetMixedType;
            }
        }

        public override bool IsHiddenProperty(Enum itemEnum)
        {
            // Any enum that is not this class's Properties is hidden.
            var item = itemEnum as Properties?;
            if (item == null)
            {
                return true;
            }

            // Of this class's values, only the one GetMixedType gives for the current GroundType
            // stays visible.
            return !IsAvailableProperty(item.Value);
        }

        private bool IsAvailableProperty(Properties itemEnum)
        {
            return itemEnum == GetMixedType;
        }

        private Properties GetMixedType
        {
            get
            {
                // Pebble gives PebbleGravel, Gravel gives GravelPebble, Detrital gives
                // DetritalGrussy and Grussy gives GrussyDetrital. Any other type gives None.
                if (GroundType == Types.Pebble)
                {
                    return Properties.PebbleGravel;
                }

                if (GroundType == Types.Gravel)
                {
                    return Properties.GravelPebble;
                }

                if (GroundType == Types.Detrital)
                {
                    return Properties.DetritalGrussy;
                }

                if (GroundType == Types.Grussy)
                {
                    return Properties.GrussyDetrital;
                }

                return Properties.None;
            }
        }

        [XmlType(TypeName = "LargeSoilMixDiffT7")]
        public enum Properties : byte
        {
            [EnumDescriptionPair]
            None,
            [EnumDescriptionPair("гравийно-галечниковый")]
            GravelPebble,
            [EnumDescriptionPair("галечниково-гравийный")]
            PebbleGravel,
            [EnumDescriptionPair("дресвяно-щебенистый")]
            GrussyDetrital,
            [EnumDescriptionPair("щебенисто-дресвяный")]
            DetritalGrussy
        }
    }

}
