using Sybedor.Experiments.Physical.WBase;

namespace Sybedor.Experiments.PhysicalFrozen.Wm
{
    /// <summary>
    ///     Испытание №F1-1 Влажность между льдяными включениями, доли ед.
    /// </summary>
    public sealed class WmExperiment : WBaseExperiment
    {
        /// <summary>
        /// Same moisture calculation as the shared WBaseExperiment, only renamed.
        /// </summary>
        public override string TypeName => "Влажность между ледяными включениями";
    }
}
