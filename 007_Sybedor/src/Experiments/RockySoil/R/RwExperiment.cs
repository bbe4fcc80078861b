namespace Sybedor.Experiments.RockySoil.R
{
	/// <summary>
	/// Soaked variant. Its calculation is inherited.
	/// </summary>
	public sealed class RwExperiment : RBaseExperiment
	{
		public override string TypeName => "Предел прочности на одноосное растяжение в замоченном состоянии";
	}
}
