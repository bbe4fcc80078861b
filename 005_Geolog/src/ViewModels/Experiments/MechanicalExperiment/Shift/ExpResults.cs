/*
 * Nullable C, Fi and TanFi results; IsNull is true only when none is set.
 */
namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift
{
	public class ExpResults
	{
		public double? C;
		public double? Fi;
		public double? TanFi;

		public bool IsNull => C == null && Fi == null && TanFi == null;
	}
}
