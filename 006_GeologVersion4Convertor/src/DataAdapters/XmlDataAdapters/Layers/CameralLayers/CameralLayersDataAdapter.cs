using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CommonModel;
using Sybedor.Holes.Layers;
using Sybedor.Iges;

namespace GeologVersion4Convertor.DataAdapters.XmlDataAdapters.Layers.CameralLayers
{
    /// <summary>
    /// The layers of a section as XML, each with its top, bottom, description and the name of its
    /// IGE (left out when the IGE is not among the exported ones).
    /// </summary>
    internal static class CameralLayersDataAdapter
    {
        public static string SaveData(GeoLayerCollection layers, UserInfo userInfo, ICollection<Ige> igeColl)
        {
            var root = new XElement("Layers",
                layers.Select(layer => new XElement("Layer",
                    new XAttribute("Top", layer.Top),
                    new XAttribute("Depth", layer.Depth),
                    XmlExportHelper.Attribute("IGE", igeColl.FirstOrDefault(ige => ige.Guid == layer.Ige)?.Name),
                    XmlExportHelper.Attribute("Description", layer.Description))));
            return XmlExportHelper.ToText(root, userInfo);
        }
    }
}
