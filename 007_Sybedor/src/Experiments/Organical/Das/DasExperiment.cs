/*
 * Declares the experiment type whose parallels are DasParallel records, and gives it a fixed
 * Russian display name.
 */
namespace Sybedor.Experiments.Organical.Das
{
    public sealed class DasExperiment : SimpleExperimentWithParallel<DasParallel, SimpleExperimentWithParallelData<DasParallel>>

    {
        public override string TypeName
        {
            get { return "Степень зольности торфа"; }
        }
    }
}
