namespace Sybedor.Experiments.RockySoil.Rc
{
	/// <summary>
	/// Soaked compression. Its calculation is inherited.
	/// </summary>
	public sealed class RcWExperiment : RcBaseExperiment
	{
		public override string TypeName => "Предел прочности на одноосное сжатие в замоченном состоянии";
	}
}
