/*
 * WBaseExperiment subclass whose sole addition is the TypeName display string shown here.
 */
using Sybedor.Experiments.Physical.WBase;

namespace Sybedor.Experiments.Physical.Wl
{
	public sealed class WlExperiment : WBaseExperiment
	{
		public override string TypeName => "Влажность на границе текучести";
	}
}
