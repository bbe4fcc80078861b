namespace Sybedor.Experiments.RockySoil.R
{
	/// <summary>
	/// Air-dry variant. Its calculation is inherited.
	/// </summary>
	public sealed class RExperiment : RBaseExperiment
	{
		public override string TypeName => "Предел прочности на одноосное растяжение в воздушно-сухом состоянии";
	}
}
