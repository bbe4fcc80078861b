/*
 * Holds one depth of a thermometry together with the temperatures taken there, one
 * ThermometryTemperature per measurement Guid. Records are ordered by Depth. TrySetDepth rounds
 * the new depth to two decimals and asks the owning Thermometry through CanSetDepth before
 * changing it, so that owner must be set first. In XML the depth is an attribute and each
 * temperature is a child element. Mean averages the temperatures that have a value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Common.Utils;
using Sybedor.Exceptions;
using Sybedor.Properties;
using JetBrains.Annotations;

namespace Sybedor.Holes.Thermometries
{
    public sealed class ThermometryRecord : IXmlSerializable, IComparable<ThermometryRecord>
    {
        private Thermometry _thermometry;
        private const int DepthDecimals = 2;
        internal const string XmlName = "Record";
        public const double DepthStep = 1;
        public const double InitialDepth = 0;

        private const string DepthAttributeName = "Depth";
        private const string TemperaturesItemTagname = "Temperature";

        public static double RoundDepth(double depth)
        {
            // Example: 3.14159 becomes 3.14.
            return Math.Round(depth, DepthDecimals);
        }

        private readonly List<ThermometryTemperature> _temperatures = new List<ThermometryTemperature>();

        [UsedImplicitly]
        public ThermometryRecord()
        {
        }

        public ThermometryRecord(
            Thermometry thermometry, double depth, List<ThermometryTemperature> temperatures = null)
        {
            _thermometry = thermometry;
            if (temperatures != null)
            {
                // The passed list is used directly, so the caller and this record share it.
                _temperatures = temperatures;
            }

            // The constructor sets Depth as given, without the rounding or the CanSetDepth check
            // that TrySetDepth applies.
            Depth = depth;
        }

        public ThermometryRecord Clone(Thermometry thermometry)
        {
            // The clone gets the given Thermometry as its owner and copies of each temperature, so
            // edits to the clone's temperatures do not reach the original.
            var record = new ThermometryRecord {_thermometry = thermometry, Depth = Depth};
            foreach (var temperature in _temperatures)
            {
                record._temperatures.Add(temperature.Clone());
            }

            return record;
        }

        public ThermometryRecord(XmlReader reader, Thermometry thermometry)
        {
            ReadXml(reader);
            // The owner is set only after reading, because ReadXml does not use it.
            _thermometry = thermometry;
        }

        public double Depth { get; private set; }

        public IEnumerable<ThermometryTemperature> Temperatures => _temperatures;

        public void AddTemperature(Guid measureId)
        {
            var newMeasured = ThermometryTemperature.Create(measureId);
            _temperatures.Add(newMeasured);
        }

        public void RemoveTemperature(Guid measureId)
        {
            _temperatures.RemoveAll(temperature => temperature.MeasurementId == measureId);
        }

        public bool TrySetDepth(double depth)
        {
            // A record made by the parameterless constructor and never given an owner makes this
            // throw instead of skipping the check.
            if (_thermometry == null)
            {
                throw new SybedorException(Resources.Thermometry_ReferenceNoSet);
            }

            depth = RoundDepth(depth);
            // The comparison is made after rounding, so setting 2.001 on a record at depth 2
            // counts as no change and returns false.
            if (MathUtils.Equals(Depth, depth))
            {
                return false;
            }

            if (!_thermometry.CanSetDepth(this, depth))
            {
                return false;
            }

            Depth = depth;
            return true;
        }

        /// <summary>
        /// Получить среднее арифметическое замеров. Если замеров нет, то <c>NULL</c>
        /// </summary>
        public double? Mean()
        {
            if (_temperatures.Count < 1)
            {
                return null;
            }

            // Average over nullable values skips nulls and gives null when every temperature is
            // null.
            return Temperatures.Average(item => item.Temperature);
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // IsEmptyElement is taken before moving to the attribute, because it reports false
            // once the reader is on an attribute node.
            var isEmpty = reader.IsEmptyElement;

            // If the attribute is missing, Depth keeps its current value.
            if (reader.MoveToAttribute(DepthAttributeName))
            {
                Depth = reader.ReadContentAsDouble();
            }

            reader.ReadStartElement();
            if (isEmpty)
            {
                return;
            }

            // Every child element is read as a temperature, whatever its name, until the record's
            // end element is reached.
            while (reader.NodeType == XmlNodeType.Element)
            {
                var temperature = new ThermometryTemperature();
                temperature.ReadXml(reader);
                _temperatures.Add(temperature);
            }

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            // XmlConvert writes the double in a culture-independent form that matches
            // ReadContentAsDouble on the way back.
            writer.WriteAttributeString(DepthAttributeName, XmlConvert.ToString(Depth));

            foreach (var temperature in Temperatures)
            {
                writer.WriteStartElement(TemperaturesItemTagname);
                temperature.WriteXml(writer);
                writer.WriteEndElement();
            }
        }

        public int CompareTo(ThermometryRecord other)
        {
            return Depth.CompareTo(other.Depth);
        }
    }
}
