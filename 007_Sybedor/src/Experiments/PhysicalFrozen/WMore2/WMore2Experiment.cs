using Sybedor.Experiments.Physical.WBase;

namespace Sybedor.Experiments.PhysicalFrozen.WMore2
{
    /// <summary>
    ///  Влажность частиц, больших, чем >2мм.
    /// </summary>
    public sealed class WMore2Experiment : WBaseExperiment
    {
        /// <summary>
        /// Same moisture calculation as WBaseExperiment, for particles over 2 mm.
        /// </summary>
        public override string TypeName => "Влажность природная (частиц > 2 мм), д.е.";
    }
}
