using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Sybedor.StatZnd.Measurements
{
    /// <summary>
    /// The readings of a static sounding, kept sorted by depth with at most one reading per depth.
    /// </summary>
    public sealed class StatZndMeasurementCollection : IEnumerable<StatZndMeasurement>, IXmlSerializable
    {
        private const double DepthEpsilon = 1e-7;
        private const string MeasurementNodeName = "Measurement";

        private readonly List<StatZndMeasurement> _measurements = new List<StatZndMeasurement>();

        /// <summary>
        /// Raised after readings are added, removed or moved.
        /// </summary>
        public event Action MeasuresChanged;

        public int Count => _measurements.Count;

        public StatZndMeasurement this[int index] => _measurements[index];

        /// <summary>
        /// Depth of the deepest reading; 0 without readings.
        /// </summary>
        public double MaxDepth => _measurements.Count == 0 ? 0 : _measurements[_measurements.Count - 1].Depth;

        /// <summary>
        /// Adds the reading in depth order; a reading at a depth already held is refused.
        /// </summary>
        public bool Add(StatZndMeasurement measurement)
        {
            if (_measurements.Any(m => Math.Abs(m.Depth - measurement.Depth) < DepthEpsilon))
                return false;
            measurement.SetParentCollection(this);
            _measurements.Insert(_measurements.Count(m => m.Depth < measurement.Depth), measurement);
            MeasuresChanged?.Invoke();
            return true;
        }

        public bool Remove(StatZndMeasurement measurement)
        {
            if (!_measurements.Remove(measurement))
                return false;
            MeasuresChanged?.Invoke();
            return true;
        }

        public int RemoveAll(Predicate<StatZndMeasurement> match)
        {
            var count = _measurements.RemoveAll(match);
            if (count > 0)
                MeasuresChanged?.Invoke();
            return count;
        }

        public void Clear()
        {
            _measurements.Clear();
            MeasuresChanged?.Invoke();
        }

        /// <summary>
        /// Readings below the top and down to the bottom of an interval; a top at the surface
        /// takes the reading at zero depth too.
        /// </summary>
        public IEnumerable<StatZndMeasurement> GetMeasurementsInInterval(double top, double bottom)
        {
            return _measurements.Where(m => (m.Depth > top + DepthEpsilon || (top <= 0 && m.Depth >= top))
                                            && m.Depth <= bottom + DepthEpsilon);
        }

        /// <summary>
        /// Thickness that a reading stands for: from halfway to the reading above to halfway to
        /// the reading below (the end readings stand for half a step on their outer side).
        /// </summary>
        public double GetMeasurementHeight(StatZndMeasurement measurement)
        {
            var index = _measurements.IndexOf(measurement);
            if (index < 0 || _measurements.Count < 2)
                return 0;
            var upper = index > 0 ? _measurements[index - 1].Depth : measurement.Depth;
            var lower = index < _measurements.Count - 1 ? _measurements[index + 1].Depth : measurement.Depth;
            return (lower - upper) / 2;
        }

        /// <summary>
        /// A reading may move to a depth no other reading holds; the collection is then resorted.
        /// </summary>
        internal bool CanSetDepth(StatZndMeasurement measurement, double depth)
        {
            if (_measurements.Any(m => !ReferenceEquals(m, measurement) && Math.Abs(m.Depth - depth) < DepthEpsilon))
                return false;
            _measurements.Remove(measurement);
            _measurements.Insert(_measurements.Count(m => m.Depth < depth), measurement);
            MeasuresChanged?.Invoke();
            return true;
        }

        public IEnumerator<StatZndMeasurement> GetEnumerator() => _measurements.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public XmlSchema GetSchema() => null;

        public void ReadXml(XmlReader reader)
        {
            _measurements.Clear();
            var isEmptyElement = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmptyElement)
                return;
            while (reader.NodeType == XmlNodeType.Element)
                _measurements.Add(StatZndMeasurement.CreateFromReader(reader, this));
            reader.ReadEndElement();
            _measurements.Sort((a, b) => a.Depth.CompareTo(b.Depth));
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (var measurement in _measurements)
            {
                writer.WriteStartElement(MeasurementNodeName);
                measurement.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
    }
}
