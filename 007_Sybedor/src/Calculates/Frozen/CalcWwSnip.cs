/*
 * Finds Ww for a soil probe by one of two paths. A measured WwExperiment value always wins.
 * Otherwise, loamy or sandy probes get Wp times the coefficient kw, which Snip.Kw picks from the
 * plasticity index Ip and the probe temperature T. Any other soil gives null.
 */
using System;
using Common.Utils;
using Sybedor.Probes;

namespace Sybedor.Calculates.Frozen
{
	public class CalcWwSnip
	{
		public CalcWwSnip(SoilProbe probe)
		{
			Probe = probe;
		}

		private SoilProbe Probe { get; set; }

		#region Результаты для мёрзлых

		public double? Result
		{
			get
			{
				if (Probe.WwExperiment != null)
				{
					return Probe.WwExperiment.Result.Value;
				}

				// A missing Wp is taken as 0, so a non-null kw then gives 0. A null kw gives null.
				// Example: Wp 0.2 and kw 0.4 give 0.08.
				if ((Probe.IsLoamy() || Probe.IsSand()))
				{
					double jValue = 0;
					if (Probe.Wp != null && Probe.Wp.Result != null && Probe.Wp.Result.Value != null)
					{
						jValue = Probe.Wp.Result.Value.Value;
					}

					var kw = Snip.Kw(Probe.Ip, Probe.T);
					if (kw != null && MathUtils.Equals(kw.Value, 0))
					{
						return 0;
					}

					return kw * jValue;
				}

				return null;
			}
		}

		#endregion

		#region СНиП 4_16.2013

		public static class Snip
		{
			/// <summary>
			/// k-w - Температурный коэффициент.
			/// </summary>
			/// <param name="ip">Число пластичности дисперсных грунтов, д.е.</param>
			/// <param name="t">Температура.</param>
			/// <returns>Температурный коэффициент, д.е.</returns>
			public static double? Kw(double? ip, double? t)
			{
				if (t == null)
				{
					return null;
				}

				// A missing Ip, or one of 0.02 or less, gives a coefficient of 0, and Result then
				// returns 0.
				if (ip == null || ip <= 0.02)
				{
					return 0;
				}

				// The Ip bands (0.02, 0.07], (0.07, 0.13], (0.13, 0.17] and above 0.17 choose
				// KwTable rows 0 to 3.
				if (ip > 0.02 && ip <= 0.07)
				{
					return TableT1.Calculate(t.Value, KwTable[0]);
				}

				if (ip > 0.07 && ip <= 0.13)
				{
					return TableT1.Calculate(t.Value, KwTable[1]);
				}

				if (ip > 0.13 && ip <= 0.17)
				{
					return TableT2.Calculate(t.Value, KwTable[2]);
				}

				if (ip > 0.17)
				{
					return TableT2.Calculate(t.Value, KwTable[3]);
				}

				// Reached only when Ip is NaN, because every comparison above is false for it.
				return null;
			}

			/// <summary>
			/// Each row has nine values, one for each temperature in TableT at the same position.
			/// </summary>
			private static readonly double[][] KwTable =
			{
				new []{0.25, 0.26, 0.28, 0.3, 0.33, 0.35, 0.4, 0.5, 0.6},
				new []{0.4, 0.41, 0.43, 0.45, 0.48, 0.5, 0.6, 0.65, 0.7},
				new []{0.45, 0.46, 0.48, 0.5, 0.53, 0.55, 0.65, 0.75, 0.8},
				new []{0.55, 0.56, 0.58, 0.6, 0.63, 0.65, 0.9, 0.95, 0.98},
			};

			private static readonly double[] TableT =
			{
				-10, -8, -6, -4, -3, -2, -1, -0.5, -0.3,
			};

			private static readonly LinearInterpolation TableT1 = new LinearInterpolation(TableT);
			private static readonly LinearInterpolation TableT2 = new LinearInterpolation(TableT);
		}

		#endregion
	}
}
