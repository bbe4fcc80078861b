/*
 * WBaseExperiment subclass that overrides nothing but TypeName, keeping shared parallel handling.
 */
using Sybedor.Experiments.Physical.WBase;

namespace Sybedor.Experiments.Physical.Wp
{
	public sealed class WpExperiment : WBaseExperiment
	{
		public override string TypeName => "Влажность на границе раската";
	}
}
