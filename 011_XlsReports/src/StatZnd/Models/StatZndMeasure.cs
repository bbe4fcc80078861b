namespace XlsReports.StatZnd.Models
{
    /// <summary>
    /// One sounding reading: depth (m), cone resistance (MPa) and sleeve friction (kPa).
    /// </summary>
    public class StatZndMeasure
    {
        public double Depth { get; set; }

        public double Front { get; set; }

        public double Side { get; set; }
    }
}
