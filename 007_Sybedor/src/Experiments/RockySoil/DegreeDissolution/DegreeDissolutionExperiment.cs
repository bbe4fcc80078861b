/*
 * SimpleExperiment specialization that only overrides TypeName; storage and calculation are
 * inherited.
 */
namespace Sybedor.Experiments.RockySoil.DegreeDissolution
{
	public sealed class DegreeDissolutionExperiment : SimpleExperiment<SimpleExperimentData>
	{
		public override string TypeName => "Степень растворимости";
	}
}
