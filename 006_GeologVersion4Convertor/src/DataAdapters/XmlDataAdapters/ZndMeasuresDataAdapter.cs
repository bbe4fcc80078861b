using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Sybedor.Iges;
using Sybedor.StatZnd.Points;

namespace GeologVersion4Convertor.DataAdapters.XmlDataAdapters
{
    /// <summary>
    /// A sounding's measurements as XML: depth, front and side resistance, and the name of the
    /// IGE of the point's layer that holds the depth (left out when there is none).
    /// </summary>
    internal static class ZndMeasuresDataAdapter
    {
        public static string SaveData(StatZndPoint point, ICollection<Ige> igeColl)
        {
            var root = new XElement("ZndMeasures",
                point.MeasurementCollection.Select(measure => new XElement("Measure",
                    new XAttribute("Depth", measure.Depth),
                    new XAttribute("Front", measure.Front),
                    new XAttribute("Side", measure.Side),
                    XmlExportHelper.Attribute("IGE", GetIgeName(point, measure.Depth, igeColl)))));
            return XmlExportHelper.ToText(root, point.UserInfo);
        }

        private static string GetIgeName(StatZndPoint point, double depth, ICollection<Ige> igeColl)
        {
            var layer = point.Layers.FirstOrDefault(l => l.Top <= depth && depth <= l.Depth);
            return layer == null ? null : igeColl.FirstOrDefault(ige => ige.Guid == layer.Ige)?.Name;
        }
    }
}
