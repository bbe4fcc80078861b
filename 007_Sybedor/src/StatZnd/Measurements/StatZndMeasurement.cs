/*
 * Holds one measurement of Depth, Front and Side, read and written as XML child elements in that
 * order, and tied to a parent StatZndMeasurementCollection that must approve depth changes made
 * through TrySetDepth. Two measurements are equal when their Depth matches, while IsIdentical
 * compares all three values. The parent link is set once: by CreateFromReader, by
 * SetParentCollection or by copying it in Clone.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Common.Serialization;
using Sybedor.Exceptions;
using Sybedor.Properties;

namespace Sybedor.StatZnd.Measurements
{
    public sealed class StatZndMeasurement : IXmlSerializable
    {
        private const string DepthNodeName = "Depth";
        private const string FrontNodeName = "Front";
        private const string SideNodeName = "Side";

        private StatZndMeasurementCollection _parentColl;

        public static StatZndMeasurement CreateFromReader(XmlReader reader, StatZndMeasurementCollection parentColl)
        {
            var result = new StatZndMeasurement();
            result.ReadXml(reader);
            result._parentColl = parentColl;
            return result;
        }

        public double Depth { get; private set; }

        public double Front { get; set; }

        public double Side { get; set; }

        public double? R
        {
            get
            {
                // Null when Front is within 0.0001 of zero; otherwise Side/1000/Front*100 rounded
                // to two decimals, e.g. Side 500 and Front 2 give 0.5/2*100 = 25.
                return !(Math.Abs(Front) > 0.0001)
                    ? null
                    : (double?) Math.Round(Side / 1000.0 / Front * 100.0, 2);
            }
        }

        public override bool Equals(object obj)
        {
            var statZndMeasurement = obj as StatZndMeasurement;
            // Only Depth is compared, so measurements with the same depth but different Front or
            // Side count as equal.
            return statZndMeasurement != null && Depth.Equals(statZndMeasurement.Depth);
        }

        public bool IsIdentical(StatZndMeasurement obj)
        {
            return Depth.Equals(obj.Depth) && Front.Equals(obj.Front) && Side.Equals(obj.Side);
        }

        public override int GetHashCode()
        {
            // Every instance returns the same constant, which stays consistent with the Depth-only
            // Equals.
            return 1;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // The parameterless ReadElementContentAsDouble does not check element names, so the
            // three children are taken by position: Depth, then Front, then Side.
            reader.ReadStartElement();
            Depth = reader.ReadElementContentAsDouble();
            Front = reader.ReadElementContentAsDouble();
            Side = reader.ReadElementContentAsDouble();
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Writes the nodes in the order ReadXml reads them back.
            writer.WriteNodeAsValue(DepthNodeName, Depth);
            writer.WriteNodeAsValue(FrontNodeName, Front);
            writer.WriteNodeAsValue(SideNodeName, Side);
        }

        internal void SetParentCollection(StatZndMeasurementCollection parentColl)
        {
            // A measurement can be attached to one collection only; a second call with a
            // collection already set throws.
            if (_parentColl != null)
                throw new SybedorException(Resources.CollectionOfMeasurementAlreadyDefined);

            _parentColl = parentColl;
        }

        public bool TrySetDepth(double value)
        {
            if (_parentColl == null)
                throw new SybedorException(Resources.CollectionOfMeasuremenIsNotSpecified);

            // If the collection refuses the value, Depth stays unchanged and false is returned.
            var needSort = _parentColl.CanSetDepth(this, value);
            if (!needSort)
                return false;

            Depth = value;
            return true;
        }

        public static StatZndMeasurement CreateAndInitValues(double depth, double front, double side)
        {
            return new StatZndMeasurement
                {
                    Depth = depth,
                    Front = front,
                    Side = side
                };
        }

        public void SetNewObjectDepth(double value)
        {
            // Sets Depth directly, with no parent collection check.
            Depth = value;
        }

        public StatZndMeasurement Clone()
        {
            // The copy shares the same parent collection reference, so it can call TrySetDepth,
            // but SetParentCollection on it throws when that parent is set.
            return new StatZndMeasurement
                       {
                           Depth = Depth, 
                           Front = Front, 
                           Side = Side, 
                           _parentColl = _parentColl
                       };
        }
   }
}
