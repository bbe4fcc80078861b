/*
 * Declares the abrasion coefficient experiment for coarse soils, built from KfrParallel
 * measurements, with only a display name added.
 */
namespace Sybedor.Experiments.GranAnalysis.Kfr
{
	public sealed class KfrExperiment: SimpleExperimentWithParallel<KfrParallel, SimpleExperimentWithParallelData<KfrParallel>>
	{
		public override string TypeName => "Коэффициент истираемости крупнообломочных грунтов";
	}
}
