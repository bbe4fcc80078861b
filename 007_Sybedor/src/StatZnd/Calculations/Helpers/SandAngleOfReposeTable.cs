/*
 * Singleton bilinear lookup that gives a sand angle from q and depth. The angle grows by 2 per q
 * step and is 2 lower at depth 5 than at depth 2.
 */
using Common.Utils;
using System;

namespace Sybedor.StatZnd.Calculations.Helpers
{
	public sealed class SandAngleOfReposeTable
	{
		private static readonly Lazy<SandAngleOfReposeTable> LazyInstance =
			new Lazy<SandAngleOfReposeTable>(() => new SandAngleOfReposeTable());

		private readonly BilinearInterpolation _interpolation;

		private SandAngleOfReposeTable()
		{
			var cols = new[] { 1.5, 3, 5, 8, 12, 18, 26 };
			var rows = new[] { 2.0, 5 };

			var table = new[,]
			{
				{ 28.0, 26 },
				{ 30.0, 28 },
				{ 32.0, 30 },
				{ 34.0, 32 },
				{ 36.0, 34 },
				{ 38.0, 36 },
				{ 40.0, 38 }
			};
			// The two depths in rows pair with the table's second dimension and the seven q values
			// in cols with its first, in the same argument order as FlowRateTable.
			_interpolation = new BilinearInterpolation(rows, cols, table, BilinearInterpolation.BoundType.Extrapolate);
		}

		/// <summary>
		/// Depth goes first to GetValue, so at q = 5 a depth of 2 gives 32 and a depth of 5 gives
		/// 30.
		/// </summary>
		public double? GetAngleOfRepose(double q, double depth)
		{
			return _interpolation.GetValue(depth, q);
		}

		public static SandAngleOfReposeTable Instance
		{
			get
			{
				return LazyInstance.Value;
			}
		}
	}
}
