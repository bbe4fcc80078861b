/*
 * Declares two experiment types with the same display name. One is built from KfrParallel weight
 * measurements, and the other holds only simple experiment data.
 */
using Sybedor.Experiments.GranAnalysis.Kfr;

namespace Sybedor.Experiments.GranAnalysis.Kwrt
{
    public sealed class KwrtExperiment: SimpleExperimentWithParallel<KfrParallel, SimpleExperimentWithParallelData<KfrParallel>>
    {
        public override string TypeName => "Коэффициент выветрелости";
    }

    public sealed class OldKwrtExperiment: SimpleExperiment<SimpleExperimentData>
    {
        public override string TypeName => "Коэффициент выветрелости";
    }
}
