using System.Collections.Generic;

namespace XlsReports.StatZnd.Models
{
    /// <summary>
    /// Consecutive measurements of one IGE.
    /// </summary>
    public class StatZndLayerModel
    {
        public string IgeName { get; set; }

        public string IgeClassification { get; set; }

        public List<StatZndMeasure> Measures { get; } = new List<StatZndMeasure>();
    }
}
