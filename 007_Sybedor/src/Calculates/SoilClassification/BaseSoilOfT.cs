/*
 * Soil result identified by one value of the enum T held in Type, where the zero value means none.
 * XML keeps Type as a numeric attribute and Feminine only when set, and reading restores both with
 * safe defaults. Equality and hashing look only at Type, so two results with the same value but
 * different Feminine compare equal.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

namespace Sybedor.Calculates.SoilClassification
{
    public class BaseSoil<T> : BaseSoil, ISoilIdentifier
        where T : struct, IComparable, IFormattable, IConvertible
    {
        private const string TypeXmlAttributeName = "Type";
        private const string FeminineXmlAttributeName = "Feminine";
        
        public T Type { get; set; }
        /// <summary>
        /// Boxes Type as an Enum of type T for the description lookup and for callers that handle
        /// soils generically.
        /// </summary>
        public Enum Id => (Enum)Enum.ToObject(typeof(T), Type);
        public override string Description => SoilClassificationHelper.GetDescription(Id, Feminine);

        protected BaseSoil() 
        {
            Type = default;
        }

        private BaseSoil(BaseSoil<T> baseSoil) 
        {
            Type = baseSoil.Type;
        }
        
        /// <summary>
        /// default(T) is the member with value zero, so a freshly built instance reports IsNone.
        /// </summary>
        public override bool IsNone => Type.CompareTo(default(T)) == 0;

        public bool IsType(Enum type)
        {
            // Enum.CompareTo throws when given a different enum type, so the type check must come
            // first and short-circuit.
            return type.GetType() == typeof(T) && Type.CompareTo(type) == 0;
        }

        public Type UnderlyingIdType => typeof(T);
        public bool TrySetId(Enum property)
        {
            // An undefined value returns false and leaves Type unchanged.
            if (!Enum.IsDefined(typeof(T), property))
                return false;

            Type = (T)Enum.ToObject(typeof(T), property);
            return true;
        }

        protected virtual void ReadXmlAttributes(XmlReader reader)
        {
            // Read XML-attributes
            var attrType = reader.GetAttribute(TypeXmlAttributeName);
            // Enum.TryParse accepts the numeric text that WriteXml emits as well as member names;
            // a missing or unparsable attribute falls back to none. For example, a stored "3"
            // reads back as the member with value 3.
            Type = !string.IsNullOrEmpty(attrType) && Enum.TryParse(attrType, out T type) ? type : default;
            
            var attrFeminine = reader.GetAttribute(FeminineXmlAttributeName);
            // Only text that parses as true sets the flag; an absent or invalid attribute gives
            // false.
            Feminine = !string.IsNullOrEmpty(attrFeminine) && bool.TryParse(attrFeminine, out var feminine) && feminine;
        }

        public override void ReadXml(XmlReader reader)
        {
            ReadXmlAttributes(reader);
            // Consumes the element, which carries only attributes, so the caller's reader moves
            // past it.
            reader.Read();
        }

        public override void WriteXml(XmlWriter writer)
        {
            // Convert.ToByte throws OverflowException for a member value outside 0–255, so T's
            // values must fit in a byte.
            writer.WriteAttributeString(TypeXmlAttributeName, Type.ToByte(null).ToString(CultureInfo.InvariantCulture));
            // Written only when true, which matches the false default on read; bool.TryParse
            // ignores case, so "True" round-trips.
            if (Feminine)
                writer.WriteAttributeString(FeminineXmlAttributeName, true.ToString());
        }

        /// <summary>
        /// The copy is a plain BaseSoil&lt;T&gt; that takes its Type from this instance; subclasses
        /// with their own state override Clone.
        /// </summary>
        public override object Clone() => new BaseSoil<T>(this);

        #region Equality

        private bool Equals(BaseSoil<T> other)
        {
            return Type.Equals(other.Type);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            // Any BaseSoil<T> with the same T matches, including a different subclass of it.
            return obj is BaseSoil<T> baseSoil && Equals(baseSoil);
        }

        public override int GetHashCode()
        {
            return Type.GetHashCode();
        }

        #endregion
    }
}
