/*
 * Keeps the excluded result values grouped by depth, matching a result's depth to an interval
 * within 1E-7. Toggling creates an interval for a new depth and drops it once it becomes empty.
 * The XML form writes each interval as an ExcludedInterval child element, and reading turns those
 * children back into intervals.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.StatZnd.Calculations.Modules
{
  public sealed class ExcludedIntervalsCollection : IXmlSerializable
  {
    private readonly List<ExcludedInterval> _intervals;

    public ExcludedIntervalsCollection()
    {
      _intervals = new List<ExcludedInterval>();
    }

    public bool IsEmpty => _intervals.Count == 0;

    public bool IsValueExcluded(ModuleResult result, ModuleResultValues value)
    {
      // The first interval within tolerance wins; if no interval matches, the value counts as not
      // excluded.
      var interval = _intervals.FirstOrDefault(i => MathUtils.Equals(i.Depth, result.Depth, 1E-7));
      return interval != null && interval.IsValueExcluded(value);
    }

    public void ToggleExcludeValue(ModuleResult result, ModuleResultValues id)
    {
      var interval = _intervals.FirstOrDefault(i => MathUtils.Equals(i.Depth, result.Depth, 1E-7));
      if (interval == null)
      {
        interval = ExcludedInterval.CreateInterval(result.Depth);
        _intervals.Add(interval);
      }
      interval.ToggleExcludeValue(id);

      // Removing an emptied interval keeps IsEmpty true once every exclusion has been toggled off.
      if (interval.IsEmpty)
      {
        _intervals.Remove(interval);
      }
    }

    #region IXmlSerializable implementation

    public XmlSchema GetSchema()
    {
      return null;
    }

    public void ReadXml(XmlReader reader)
    {
      // This must be read before ReadStartElement moves past the element. A self-closing element
      // has no end tag, so ReadEndElement would fail on it.
      var isEmptyElement = reader.IsEmptyElement;
      reader.ReadStartElement();
      if (isEmptyElement)
        return;

      // Each CreateInterval call must move the reader past one child element, or this loop never
      // ends.
      while (reader.NodeType == XmlNodeType.Element)
      {
        _intervals.Add(ExcludedInterval.CreateInterval(reader));
      }
      reader.ReadEndElement();
    }

    public void WriteXml(XmlWriter writer)
    {
      foreach (var interval in _intervals)
      {
        writer.WriteStartElement("ExcludedInterval");
        interval.WriteXml(writer);
        writer.WriteEndElement();
      }
    }

    #endregion
  }
}
