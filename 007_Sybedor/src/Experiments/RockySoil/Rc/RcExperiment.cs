namespace Sybedor.Experiments.RockySoil.Rc
{
	/// <summary>
	/// Air-dry compression. Its calculation is inherited.
	/// </summary>
	public class RcExperiment : RcBaseExperiment
	{
		public override string TypeName => "Предел прочности на одноосное сжатие в воздушно-сухом состоянии";
	}
}
