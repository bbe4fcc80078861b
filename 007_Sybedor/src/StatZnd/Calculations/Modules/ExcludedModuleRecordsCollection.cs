/*
 * Records which module result values are left out of statistics, grouped by the Guid of the
 * sounding point the result comes from. Toggling a value creates a point's interval collection on
 * demand and drops it again once it is empty. GarbageCollect removes the groups of points that no
 * longer exist. The records are read and written as XML Record elements that carry the point Guid
 * as an attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Sybedor.StatZnd.Points;

namespace Sybedor.StatZnd.Calculations.Modules
{
    /// <summary>
    /// Module results that an IGE leaves out of its statistics: one interval collection per
    /// sounding point.
    /// </summary>
    public sealed class ExcludedModuleRecordsCollection : IXmlSerializable
    {
        private const string RecordNodeName = "Record";
        private const string PointGuidAttributeName = "PointGuid";

        private readonly Dictionary<Guid, ExcludedIntervalsCollection> _records =
            new Dictionary<Guid, ExcludedIntervalsCollection>();

        public bool IsEmpty => _records.Count == 0;

        public bool IsValueExcluded(ModuleResult result, ModuleResultValues value)
        {
            // A point without a record has nothing excluded.
            return _records.TryGetValue(result.ZndPointGuid, out var intervals)
                   && intervals.IsValueExcluded(result, value);
        }

        public void ToggleExcludeValue(ModuleResult result, ModuleResultValues value)
        {
            if (!_records.TryGetValue(result.ZndPointGuid, out var intervals))
            {
                intervals = new ExcludedIntervalsCollection();
                _records.Add(result.ZndPointGuid, intervals);
            }
            intervals.ToggleExcludeValue(result, value);
            // Dropping an empty group keeps IsEmpty true whenever nothing is excluded.
            if (intervals.IsEmpty)
                _records.Remove(result.ZndPointGuid);
        }

        /// <summary>
        /// Drops the records of points that are no longer in the collection.
        /// </summary>
        public void GarbageCollect(IEnumerable<StatZndPoint> points)
        {
            var existing = new HashSet<Guid>(points.Select(point => point.Guid));
            // ToList copies the keys first, because removing entries while enumerating the
            // dictionary would throw.
            foreach (var guid in _records.Keys.Where(guid => !existing.Contains(guid)).ToList())
                _records.Remove(guid);
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // The flag is read before ReadStartElement: an empty element has no end tag, so
            // ReadEndElement must be skipped.
            var isEmptyElement = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmptyElement)
                return;

            while (reader.NodeType == XmlNodeType.Element)
            {
                // Guid.Parse throws if the attribute is missing or malformed.
                var guid = Guid.Parse(reader.GetAttribute(PointGuidAttributeName));
                var intervals = new ExcludedIntervalsCollection();
                // The loop needs this call to consume the whole Record element; otherwise it would
                // read the same element again.
                intervals.ReadXml(reader);
                // A repeated Guid replaces the earlier record.
                _records[guid] = intervals;
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Only the Record children are written here; the enclosing element is written by the
            // caller.
            foreach (var record in _records)
            {
                writer.WriteStartElement(RecordNodeName);
                writer.WriteAttributeString(PointGuidAttributeName, record.Key.ToString());
                record.Value.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
    }
}
