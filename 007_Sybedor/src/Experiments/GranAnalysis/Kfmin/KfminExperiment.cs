/*
 * Declares the filtration coefficient experiment for maximally loose soil as a simple experiment
 * that adds only its display name.
 */
using Sybedor.Experiments.Physical;

namespace Sybedor.Experiments.GranAnalysis.Kfmin
{
    public sealed class KfminExperiment: SimpleExperiment<SimpleExperimentData>
    {
        public override string TypeName => "Коэффициент фильтрации максимально рыхлого грунта";
    }
}
