/*
 * Abstract base tying experiments to WParallel lists held in SimpleExperimentWithParallelData.
 */
namespace Sybedor.Experiments.Physical.WBase
{
	public abstract class WBaseExperiment : SimpleExperimentWithParallel<WParallel, SimpleExperimentWithParallelData<WParallel>>
	{
		protected WBaseExperiment()
		{ }
	}
}
