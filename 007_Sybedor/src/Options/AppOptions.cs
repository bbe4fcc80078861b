using Sybedor.Calculates.SoilClassification;

namespace Sybedor.Options
{
    /// <summary>
    /// The calculation settings the model reads; the program copies its own settings here
    /// whenever they change.
    /// </summary>
    public sealed class AppOptions
    {
        private AppOptions()
        {
        }

        public static AppOptions Instance { get; } = new AppOptions();

        /// <summary>
        /// Classify by the fractions finer than 2 mm only.
        /// </summary>
        public bool IgnoreGranFractionsMore2 { get; set; }

        /// <summary>
        /// Derived IGE normatives (Ip, Il, ρd, e...) are computed from the normative values of
        /// their inputs instead of from each probe.
        /// </summary>
        public bool AreSomeNormsCalculatedFromProbes { get; set; } = true;

        /// <summary>
        /// The same for the statistics of frozen soils.
        /// </summary>
        public bool AreSomeFreezeStatsCalculatedFromProbes { get; set; } = true;

        /// <summary>
        /// Allowed difference, %, between the coarse fraction of a probe and of its layer.
        /// </summary>
        public double? LargeSoilMixDiff { get; set; } = 5;

        /// <summary>
        /// Order and filter of the soil classification properties.
        /// </summary>
        public SoilClassificationSorter SoilClassificationSorter { get; } = new SoilClassificationSorter();
    }
}
