/*
 * Singleton bilinear lookup that yields Il from two inputs, f and q. ModuleCalculation calls it
 * with the averaged side value divided by 1000 and with the front value. The grid is built once,
 * on first access to Instance, and uses the Extrapolate bound type.
 */
using System;
using Common.Utils;

namespace Sybedor.StatZnd.Calculations.Helpers
{
	public sealed class FlowRateTable
	{
		private static readonly Lazy<FlowRateTable> LazyInstance =
			new Lazy<FlowRateTable>(() => new FlowRateTable());

		private readonly BilinearInterpolation _interpolation;

		private FlowRateTable()
		{
			var qs = new[] { 0.02, 0.04, 0.06, 0.08, 0.1, 0.12, 0.15, 0.2, 0.3, 0.4, 0.5 };
			var qc = new[] { 1d, 2, 3, 5, 8, 10, 12, 15, 20 };
			// Nine rows, one per qc value, by eleven columns, one per qs value. NaN marks cells in
			// the table's corners that have no tabulated value.
			var il = new[,]
			{
				{ 0.50, 0.39, 0.33, 0.29, 0.26, 0.23, 0.20, 0.16, double.NaN, double.NaN, double.NaN },
				{ 0.37, 0.27, 0.20, 0.16, 0.12, 0.10, 0.06, 0.02, -0.05, double.NaN, double.NaN },
				{ 0.22, 0.16, 0.12, 0.09, 0.07, 0.05, 0.03, 0.01, -0.03, -0.06, double.NaN },
				{ 0.09, 0.04, 0.01, 0.00, -0.02, -0.03, -0.05, -0.07, -0.09, -0.11, -0.13 },
				{ 0.01, -0.02, -0.04, -0.06, -0.07, -0.08, -0.09, -0.11, -0.13, -0.14, -0.15 },
				{ double.NaN, -0.05, -0.07, -0.08, -0.09, -0.10, -0.11, -0.13, -0.14, -0.16, -0.17 },
				{ double.NaN, double.NaN, -0.09, -0.11, -0.11, -0.12, -0.13, -0.14, -0.16, -0.17, -0.18 },
				{ double.NaN, double.NaN, double.NaN, -0.13, -0.14, -0.15, -0.16, -0.17, -0.18, -0.19, -0.20 },
				{ double.NaN, double.NaN, double.NaN, double.NaN, -0.17, -0.18, -0.18, -0.19, -0.20, -0.20, -0.21 }
			};
			_interpolation = new BilinearInterpolation(qs, qc, il, BilinearInterpolation.BoundType.Extrapolate);
		}

		/// <summary>
		/// f is matched against the qs grid (0.02 to 0.5) and q against the qc grid (1 to 20). The
		/// nullable result is whatever BilinearInterpolation returns for that point.
		/// </summary>
		public double? GetIl(double f, double q)
		{
			return _interpolation.GetValue(f, q);
		}

		public static FlowRateTable Instance
		{
			get
			{
				return LazyInstance.Value;
			}
		}
	}
}
