/*
 * Declares the filtration coefficient experiment as a simple experiment that adds only its display
 * name.
 */
using Sybedor.Experiments.Physical;

namespace Sybedor.Experiments.GranAnalysis.Kf
{
    public sealed class KfExperiment: SimpleExperiment<SimpleExperimentData>
    {
        public override string TypeName => "Коэффициент фильтрации";
    }
}
