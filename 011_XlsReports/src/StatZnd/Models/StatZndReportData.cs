using System.Collections.Generic;

namespace XlsReports.StatZnd.Models
{
    /// <summary>
    /// What a static sounding passport shows: the point's heading and its layers in depth order.
    /// </summary>
    public class StatZndReportData
    {
        public string PointName { get; set; }

        public double? CoordinateZ { get; set; }

        public double PointDepth { get; set; }

        public string Date { get; set; }

        public string HoleName { get; set; }

        /// <summary>The project's description, shown as the order (object) line.</summary>
        public string Order { get; set; }

        public List<StatZndLayerModel> Layers { get; } = new List<StatZndLayerModel>();
    }
}
