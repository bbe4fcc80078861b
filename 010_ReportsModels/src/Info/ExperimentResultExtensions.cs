using Sybedor.Experiments;

namespace Reports.Models.Info
{
    /// <summary>
    /// The result value of a probe's simple experiment, or null when the probe has no such
    /// experiment or it has no result.
    /// </summary>
    internal static class ExperimentResultExtensions
    {
        public static double? ExpResult(this ISimpleExperimentResult experiment)
        {
            return experiment?.Result.Value;
        }
    }
}
