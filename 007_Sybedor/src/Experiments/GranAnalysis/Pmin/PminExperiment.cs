/*
 * Declares the maximally loose soil density experiment. It is built from PParallel measurements
 * and adds only its display name.
 */
using Sybedor.Experiments.Physical;

namespace Sybedor.Experiments.GranAnalysis.Pmin
{
    public sealed class PminExperiment: SimpleExperimentWithParallel<PParallel, SimpleExperimentWithParallelData<PParallel>>
    {
        public override string TypeName => "Плотность максимально рыхлого грунта";
    }
}
