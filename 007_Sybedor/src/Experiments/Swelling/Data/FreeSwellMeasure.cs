/*
 * Measure variant that negates the computed Eswo, so 0.01 becomes -0.01; null and manual values
 * pass unchanged.
 */
using static Common.Utils.MathUtils;

namespace Sybedor.Experiments.Swelling.Data
{
	public sealed class FreeSwellMeasure : Measure
	{
		protected override double? CalcEswo()
		{
			double? eswo = base.CalcEswo();
			if (!eswo.HasValue)
				return null;

			return -eswo;
		}
	}
}
