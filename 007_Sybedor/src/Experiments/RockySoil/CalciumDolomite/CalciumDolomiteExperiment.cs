/*
 * Sealed SimpleExperiment using base data unchanged, adding just its TypeName label.
 */
namespace Sybedor.Experiments.RockySoil.CalciumDolomite
{
	public sealed class CalciumDolomiteExperiment : SimpleExperiment<SimpleExperimentData>
	{
		public override string TypeName => "Содержание CaMg(CO3)2";
	}
}
