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

        /// <summary>
        /// Replaces the readings by copies of the source's readings.
        /// </summary>
        public void DeepInsideCopy(IEnumerable<StatZndMeasurement> source)
        {
            ReplaceMeasures(source);
        }

        /// <summary>
        /// Replaces the readings by copies of the given ones (a reading belongs to one collection).
        /// </summary>
        public void ReplaceMeasures(IEnumerable<StatZndMeasurement> measures)
        {
            var copies = (measures ?? Enumerable.Empty<StatZndMeasurement>())
                .Select(m => StatZndMeasurement.CreateAndInitValues(m.Depth, m.Front, m.Side)).ToList();
            _measurements.Clear();
            foreach (var copy in copies.Where(c => _measurements.All(m => Math.Abs(m.Depth - c.Depth) >= DepthEpsilon)))
            {
                copy.SetParentCollection(this);
                _measurements.Insert(_measurements.Count(m => m.Depth < copy.Depth), copy);
            }
            MeasuresChanged?.Invoke();
        }

        public bool CanAddAfter(StatZndMeasurement current)
        {
            return GetDepthAfter(current).HasValue;
        }

        /// <summary>
        /// Adds an empty reading below the current one: halfway to the next reading, or one step
        /// (the last step, else 0.1 m) below the deepest.
        /// </summary>
        public bool AddAfter(StatZndMeasurement current, out StatZndMeasurement newMeasurement, out int index)
        {
            newMeasurement = null;
            index = -1;
            var depth = GetDepthAfter(current);
            if (!depth.HasValue)
                return false;
            var measurement = StatZndMeasurement.CreateAndInitValues(depth.Value, 0, 0);
            if (!Add(measurement))
                return false;
            newMeasurement = measurement;
            index = _measurements.IndexOf(measurement);
            return true;
        }

        private double? GetDepthAfter(StatZndMeasurement current)
        {
            var i = current == null ? -1 : _measurements.IndexOf(current);
            if (i < 0)
                return null;
            var depth = i < _measurements.Count - 1
                ? (current.Depth + _measurements[i + 1].Depth) / 2
                : current.Depth + (i > 0 ? current.Depth - _measurements[i - 1].Depth : 0.1);
            return depth - current.Depth < DepthEpsilon ? (double?)null : Math.Round(depth, 6);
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
