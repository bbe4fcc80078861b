using Sybedor.Experiments.Physical.WBase;

namespace Sybedor.Experiments.PhysicalFrozen.WLess2
{
    /// <summary>
    ///     Влажность частиц, меньших, чем 2 мм.
    /// </summary>
    public sealed class WLess2Experiment : WBaseExperiment
    {
        /// <summary>
        /// Same moisture calculation as WBaseExperiment, for particles under 2 mm.
        /// </summary>
        public override string TypeName => "Влажность природная (частиц < 2 мм), д.е.";
    }
}
