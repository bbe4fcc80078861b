using Sybedor.Experiments.Physical;

namespace Sybedor.Experiments.PhysicalFrozen.Pfr
{
    /// <summary>
    ///     Испытание F2-1. Плотность мерзлого грунта (природная) метод режущего кольца,г/см3
    /// </summary>
    public sealed class PfrExperiment : SimpleExperimentWithParallel<PParallel, SimpleExperimentWithParallelData<PParallel>>
    {
        /// <summary>
        /// Uses the same PParallel as the thawed cutting ring test. Only the name differs.
        /// </summary>
        public override string TypeName => "Плотность мерзлого грунта (метод режущего кольца)";
    }
}
