/*
 * SimpleExperiment over plain SimpleExperimentData; only the TypeName display string is added.
 */
namespace Sybedor.Experiments.RockySoil.CalciumCarbonate
{
	public sealed class CalciumCarbonateExperiment : SimpleExperiment<SimpleExperimentData>
	{
		public override string TypeName => "Содержание CaCO3";
	}
}
