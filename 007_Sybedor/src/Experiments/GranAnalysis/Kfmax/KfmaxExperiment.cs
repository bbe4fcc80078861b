/*
 * Declares the filtration coefficient experiment for maximally dense soil as a simple experiment
 * that adds only its display name.
 */
using Sybedor.Experiments.Physical;

namespace Sybedor.Experiments.GranAnalysis.Kfmax
{
    public sealed class KfmaxExperiment: SimpleExperiment<SimpleExperimentData>
    {
        public override string TypeName => "Коэффициент фильтрации максимально плотного грунта";
    }
}
