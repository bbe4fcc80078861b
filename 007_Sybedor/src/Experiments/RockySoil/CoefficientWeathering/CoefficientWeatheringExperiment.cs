/*
 * Plain SimpleExperiment with default data, distinguished from siblings by TypeName alone.
 */
namespace Sybedor.Experiments.RockySoil.CoefficientWeathering
{
	public sealed class CoefficientWeatheringExperiment : SimpleExperiment<SimpleExperimentData>
	{
		public override string TypeName => "Коэффициент выветрелости";
	}
}
