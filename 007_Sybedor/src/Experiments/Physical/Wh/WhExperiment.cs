/*
 * Another WBaseExperiment subclass; it differs from its siblings only in TypeName text.
 */
using Sybedor.Experiments.Physical.WBase;

namespace Sybedor.Experiments.Physical.Wh
{
	public sealed class WhExperiment : WBaseExperiment
	{
		public override string TypeName => "Гигроскопическая влажность";
	}
}
