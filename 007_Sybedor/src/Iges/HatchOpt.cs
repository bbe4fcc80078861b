/*
 * Holds optional hatch settings for XML serialization; each ShouldSerialize method lets
 * XmlSerializer leave out an element whose value is unset, and Equals compares two instances field
 * by field.
 */
using Common.Utils;
using JetBrains.Annotations;
using System.Xml.Serialization;

namespace Sybedor.Iges
{
    public sealed class HatchOpt
    {
        [XmlElement(ElementName = "PatternName")]
        public string PatternName { get; set; }
        [UsedImplicitly]
        public bool ShouldSerializePatternName() => PatternName != null;

        [XmlElement(ElementName = "Scale")]
        public double? Scale { get; set; }
        [UsedImplicitly]
        public bool ShouldSerializeScale() => Scale.HasValue;

        [XmlElement(ElementName = "Angle")]
        public double? Angle { get; set; }
        [UsedImplicitly]
        public bool ShouldSerializeAngle() => Angle.HasValue;

        [XmlElement(ElementName = "Color")]
        public int? Color { get; set; }
        [UsedImplicitly]
        public bool ShouldSerializeColor() => Color.HasValue;

        /// <summary>
        /// True once any one of the four options is set; for example, setting only Color to 3 is
        /// enough.
        /// </summary>
        public bool HasValue => Angle.HasValue || Scale.HasValue || Color.HasValue || PatternName != null;

        /// <summary>
        /// Returning false keeps this derived flag out of the XML.
        /// </summary>
        [UsedImplicitly]
        public bool ShouldSerializeHasValue() => false;

        /// <summary>
        /// Angle and Scale are compared through MathUtils.Equals, while Color and PatternName use
        /// plain ==.
        /// </summary>
        public bool Equals(HatchOpt data) => MathUtils.Equals(Angle, data.Angle) && MathUtils.Equals(Scale, data.Scale) &&
            Color == data.Color && PatternName == data.PatternName;
    }
}
