/*
 * Declares the maximally dense soil density experiment. It is built from PParallel measurements
 * and adds only its display name.
 */
using Sybedor.Experiments.Physical;

namespace Sybedor.Experiments.GranAnalysis.Pmax
{
    public sealed class PmaxExperiment: SimpleExperimentWithParallel<PParallel, SimpleExperimentWithParallelData<PParallel>>
    {
        public override string TypeName => "Плотность максимально плотного грунта";
    }
}
