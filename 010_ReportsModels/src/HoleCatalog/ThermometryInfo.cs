/*
 * One row of a thermometry report: hole name, measurement date, depth, temperature, mean
 * temperature and a measurement number.
 */
using JetBrains.Annotations;

namespace Reports.Models.HoleCatalog
{
    [UsedByReports]
    public sealed class ThermometryInfo
    {
        public string HoleNum { get; set; }
        public string Date { get; set; }
        public double Depth { get; set; }
        public double? Temperature { get; set; }
        public double? Tcp { get; set; }
        public int RecordId { get; set; }
    }
}
