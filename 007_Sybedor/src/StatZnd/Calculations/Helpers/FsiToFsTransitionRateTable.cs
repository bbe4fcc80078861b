/*
 * Internal singleton with two one-dimensional lookups that map an fsi value on a 20 to 120 grid to
 * a coefficient. One column serves sand and one serves loamy soil.
 */
using Common.Utils;
using System;

namespace Sybedor.StatZnd.Calculations.Helpers
{
	internal sealed class FsiToFsTransitionRateTable
	{
		private static readonly Lazy<FsiToFsTransitionRateTable> LazyInstance = new Lazy<FsiToFsTransitionRateTable>(() => new FsiToFsTransitionRateTable());

		private readonly LinearInterpolation _betatSand;
		private readonly LinearInterpolation _betatLoamy;

		private FsiToFsTransitionRateTable()
		{
			var sl = new double[] { 20, 40, 60, 80, 100, 120 };
			_betatSand = new LinearInterpolation(sl, new[] { 0.75, 0.60, 0.55, 0.50, 0.45, 0.40 });
			// Both columns fall as fsi grows. At fsi = 60, sand gives 0.55 and loamy gives 0.60.
			_betatLoamy = new LinearInterpolation(sl, new[] { 1.0, 0.75, 0.60, 0.45, 0.40, 0.30 });
		}
		public static FsiToFsTransitionRateTable Instance
		{
			get
			{
				return LazyInstance.Value;
			}
		}

		public double GetSand(double fsi)
		{
			return _betatSand.Calculate(fsi, null);
		}

		public double GetLoamy(double fsi)
		{
			return _betatLoamy.Calculate(fsi, null);
		}
	}
}
