/*
 * Common base for both cone-consistency experiments, pairing CbParallel with plain parallel data.
 */
namespace Sybedor.Experiments.Physical.Cb
{
    public class BaseCbExperiment : SimpleExperimentWithParallel<CbParallel, SimpleExperimentWithParallelData<CbParallel>>
    {
    }
}
