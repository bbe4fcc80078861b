using Sybedor.Experiments.Physical;

namespace Sybedor.Experiments.PhysicalFrozen.Pm
{
    /// <summary>
    ///     Испытание №F1-2. Плотность между ледяными включениями (с учётом массы тары), г/см3
    /// </summary>
    public sealed class PmExperiment : SimpleExperimentWithParallel<PParallel, SimpleExperimentWithParallelData<PParallel>>
    {
        /// <summary>
        /// Uses the same PParallel as the cutting ring tests. Only the name differs.
        /// </summary>
        public override string TypeName => "Плотность между ледяными включениями";
    }
}
