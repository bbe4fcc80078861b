/*
 * Concrete WBaseExperiment that only supplies its own display name through TypeName.
 */
using Sybedor.Experiments.Physical.WBase;

namespace Sybedor.Experiments.Physical.W
{
	public sealed class WExperiment : WBaseExperiment
	{
		public override string TypeName => "Природная влажность грунта";
	}
}
