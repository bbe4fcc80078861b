/*
 * Sorts a frozen-ground probe into the chilled or frozen state and computes its Ww.
 * GroundStateSp.State works out a salt concentration Cps from salinity and moisture and gets the
 * freezing temperature Tbf from CalcTbfSp. It compares the probe temperature with Tbf, then
 * computes Itot and Ww through CalcWwSp in an order that depends on the state. CalcWwSp.Result
 * reads the state and Itot that State put into the props. Its nested Sp tables give ψ, kw and η.
 */
using System;
using Common.Utils;
using Sybedor.Logs;
using Sybedor.Probes;

namespace Sybedor.Calculates.Frozen
{
	/// <summary>
	/// Holds one trial of the frozen-or-chilled decision; CpsW keeps the moisture value used to
	/// compute Cps.
	/// </summary>
	public class GroundStatePropsSp
	{
		/// <summary>
		/// Tbf starts as a new object, and State replaces it with the CalcTbfSp result.
		/// </summary>
		public GroundStatePropsSp()
		{
			Tbf = new Tbf();
		}


		public double? Cps { get; set; }
		public double? CpsW { get; set; }

		public double? Itot { get; set; }
		public double? Ww { get; set; }

		public TemperatureState T { get; set; }
		public Tbf Tbf { get; set; }
	}

	public class GroundStateSp
	{
		public GroundStateSp(SoilProbe probe)
		{
			Probe = probe;
			WwCalc = new CalcWwSp(probe);
			TbfCalc = new CalcTbfSp(probe);
		}

		/// <summary>
		/// Makes up to two trials. The first uses Wtot as the moisture and is accepted when Itot is
		/// not above 0.4; a null Itot is also accepted. The second uses Wm and is accepted only
		/// when Itot is above 0.4. Otherwise the result is null.
		/// </summary>
		public GroundStatePropsSp State(TxtFileLogger txtLog = null)
		{
			ProxyLogger logger = new ProxyLogger(txtLog);

			if (Probe == null || Probe.T == null)
			{
				return null;
			}

			// Температура грунта.
			var t = Probe.T;

			// Засолённость грунта.
			var dsal = Probe.Chemistry?.DegreeSalinity;
			// Missing salinity counts as 0, so Cps is 0 for any nonzero moisture.
			if (dsal == null)
			{
				dsal = 0;
			}

			var wtot = Probe.WtotFrozen?.Result.Value;
			if (wtot == null)
			{
				return null;
			}

			// Wm may be null, and then the second trial gets a null Cps.
			var wm = Probe.WmFrozen?.Result.Value;

			for (var i = 0; i < 2; i++)
			{
				double? xValue = null;
				if (i == 0)
				{
					xValue = wtot;
				}
				else if (i == 1)
				{
					xValue = wm;
				}

				GroundStatePropsSp props = new GroundStatePropsSp();
				// Example: salinity 1 and moisture 0.25 give 1 / (1 + 25) ≈ 0.038.
				props.Cps = dsal / (dsal + (100 * xValue));
				props.CpsW = xValue;

				// Температура перехода в мёрзлое состояние при Cps.
				props.Tbf = TbfCalc.Tbf(props.Cps);
				if (props.Tbf == null)
				{
					return null;
				}

				// Only a temperature strictly above Tbf counts as chilled. Equal to Tbf counts as
				// frozen.
				if (t > props.Tbf.Value)
				{
					// Охлаждённый.
					props.T = TemperatureState.Cooled;
					// In the chilled case Itot takes Wm in the Ww slot, with ice density 0.9. It
					// is set before Result runs, because Result reads props.Itot to choose between
					// Wm and Wtot.
					props.Itot = CalcCmnFrozen.Itot(Probe.PFrozen, wtot, wm, 0.9);
					props.Ww = WwCalc.Result(props, null, txtLog);
				}
				else
				{
					// Мёрзлый.
					props.T = TemperatureState.Frozen;
					// In the frozen case Ww is computed first and is then used to compute Itot.
					props.Ww = WwCalc.Result(props, null, txtLog);
					props.Itot = CalcCmnFrozen.Itot(Probe.PFrozen, wtot, props.Ww, 0.9);
				}

				if (i == 0)
				{
					if (!(props.Itot > 0.4))
					{
						// Принятие решения.
						logger.Tab().Add("Itot = ").Add(props.Itot, 3).Add(" д.е.").NewLine();
						return props;
					}
				}
				else if (i == 1)
				{
					if (props.Itot > 0.4)
					{
						// Принятие решения.
						logger.Tab().Add("Itot = ").Add(props.Itot, 3).Add(" д.е.").NewLine();
						return props;
					}

					return null;
				}
			}

			// Not reached, because the second pass always returns.
			return null;
		}

		private SoilProbe Probe { get; set; }
		private CalcWwSp WwCalc { get; set; }
		private CalcTbfSp TbfCalc { get; set; }
	}


	public class CalcWwSp
	{
		public CalcWwSp(SoilProbe probe)
		{
			Probe = probe;
		}

		private SoilProbe Probe { get; set; }

		/// <summary>
		/// True when the salinity degree is 0.5 or more. Missing salinity counts as 0.
		/// </summary>
		private bool IsSalted
		{
			get
			{
				var dSal = Probe.Chemistry?.DegreeSalinity;
				if (dSal == null)
				{
					dSal = 0;
				}

				if (dSal >= 0.5)
				{
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// A measured value overrides everything. T falls back to the probe temperature. Peat and
		/// peaty probes use ψ, while loamy and sandy probes use Wp, kw and η.
		/// </summary>
		public double? Result(GroundStatePropsSp statePropsSp, double? T = null, TxtFileLogger txtLog = null)
		{
			ProxyLogger logger = new ProxyLogger(txtLog);

			if (Probe.WwExperiment != null)
			{
				var value = Probe.WwExperiment.Result.Value;
				logger.Tab().Add("Ww = ").Add(value, 3).Add(" д.е.").NewLine();
				return value;
			}

			if (T == null)
			{
				T = Probe.T;
			}

			if (T == null)
			{
				return null;
			}

			if (statePropsSp == null)
			{
				return null;
			}

			// The && binds tighter than ||, so the test means peat, or loamy or sandy soil that is
			// also peaty.
			if (Probe.IsPeat() || (Probe.IsLoamy() || Probe.IsSand()) && Probe.IsPeaty())
			{
				if (statePropsSp.T == TemperatureState.Cooled)
				{
					// For chilled soil the choice follows Itot: above 0.4 gives Wm, otherwise
					// Wtot.
					if (statePropsSp.Itot > 0.4)
					{
						logger.Tab().Add("Ww = Wm").NewLine();
						return Probe.WmFrozen.Result.Value;
					}
					else
					{
						logger.Tab().Add("Ww = Wtot").NewLine();
						return Probe.WtotFrozen.Result.Value;
					}
				}
				else if (statePropsSp.T == TemperatureState.Frozen)
				{
					double? jValue = null;
					if (Probe.J != null && Probe.J.Result != null && Probe.J.Result.Value != null)
					{
						jValue = Probe.J.Result.Value.Value;
					}

					var psi = CalcWwSp.Sp.Psi.Value(jValue, Probe);
					// Example: ψ 1.6 and T −16 give |T|^0.25 = 2, so Ww = 0.8.
					var r = psi / Math.Pow(Math.Abs(T.Value), 0.25);

					logger.Tab().Add("J = ").Add(jValue, 3).Add(" д.е.").NewLine();
					logger.Tab().Add("ψ = ").Add(psi, 3).Add(" °С.").NewLine();
					logger.Tab().Add("T = ").Add(Probe.T, 3).Add(" °С.").NewLine();

					return r;
				}
			}
			else if ((Probe.IsLoamy() || Probe.IsSand()))
			{
				if (statePropsSp.T == TemperatureState.Cooled)
				{
					if (statePropsSp.Itot > 0.4)
					{
						logger.Tab().Add("Ww = Wm").NewLine();
						return Probe.WmFrozen.Result.Value;
					}
					else
					{
						logger.Tab().Add("Ww = Wtot").NewLine();
						return Probe.WtotFrozen.Result.Value;
					}
				}
				else if (statePropsSp.T == TemperatureState.Frozen)
				{
					// A missing Wp is taken as 0.
					double jValue = 0;
					if (Probe.Wp != null && Probe.Wp.Result != null && Probe.Wp.Result.Value != null)
					{
						jValue = Probe.Wp.Result.Value.Value;
					}

					logger.Tab().Add("Wp = ").Add(jValue, 3).Add(" д.е.").NewLine();
					logger.Tab().Add("Ip = ").Add(Probe.Ip, 3).Add(" д.е.").NewLine();

					var kw = CalcWwSp.Sp.Kw.Value(T, Probe.Ip);

					logger.Tab().Add("kw = ").Add(kw, 3).Add(" д.е.").NewLine();

					// A null kw makes this null, and the sum returned below is then null too.
					var snip = jValue * kw;

					// η counts only for salted probes. Otherwise the salt term is 0.
					var n = (IsSalted ? CalcWwSp.Sp.N.Value(T, Probe.Ip) : 0);

					logger.Tab().Add("η = ").Add(n, 3).NewLine();

					var dSal = Probe.Chemistry?.DegreeSalinity; // Dsal.
					if (dSal == null)
					{
						dSal = 0;
					}

					logger.Tab().Add("Dsal = ").Add(dSal, 3).Add(" %.").NewLine();

					// Turns a percentage into a fraction: 1 % becomes 0.01.
					dSal = dSal / 100; // Десятичная дробь.

					// Example: Wp 0.2 and kw 0.45 give 0.09. η 11 with Dsal 0.01 adds 0.11, so the
					// result is 0.20.
					var rho = n == null || !MathUtils.Equals(n.Value, 0) ? n * dSal : 0;

					return snip + rho;
				}
			}

			// Reached for other soil types, or when the state is neither chilled nor frozen.
			return null;
		}

		#region СНиП 5.02.04.2012

		public static class Sp
		{
			public static class Psi
			{
				/// <summary>
				/// Ψ - Криогенный параметр торфа.
				/// </summary>
				public static double? Value(double? j, SoilProbe probe)
				{
					if (probe == null)
					{
						return null;
					}

					// Peat always gets 1.6, whatever j is.
					if (probe.IsPeat())
					{
						return 1.6;
					}

					if (j == null)
					{
						return null;
					}

					if (probe.IsPeaty())
					{
						if (probe.IsSand() || probe.IsSandyLoam())
						{
							// Example: j 0.25 gives 1.6 × 0.25 − 0.1 = 0.3.
							return 1.6 * j - 0.1;
						}
					}

					if (probe.IsPeaty())
					{
						if (probe.IsClay() || probe.IsLoam())
						{
							return 1.6 * j;
						}
					}

					// Peaty soils of other kinds, and soils that are not peaty, get null.
					return null;
				}
			}

			public static class Kw
			{
				/// <summary>
				/// k(w) - Температурный коэффициент.
				/// </summary>
				/// <param name="temperature">Температура.</param>
				/// <param name="ip">Число пластичности.</param>
				public static double? Value(double? temperature, double? ip)
				{
					if (temperature == null)
					{
						return null;
					}

					// The later checks have no lower bound because the earlier returns already cut
					// off smaller Ip.
					if (ip == null || ip <= 0.02)
					{
						return 0;
					}

					if (ip <= 0.07)
					{
						return ArrayX.Calculate(temperature.Value, ArrayY1);
					}

					if (ip <= 0.13)
					{
						return ArrayX.Calculate(temperature.Value, ArrayY2);
					}

					if (ip <= 0.17)
					{
						return ArrayX.Calculate(temperature.Value, ArrayY3);
					}

					return ArrayX.Calculate(temperature.Value, ArrayY4);
				}


				/// <summary>
				/// Ten temperatures, from −15 to −0.3. Each ArrayY row has the value for the
				/// temperature at the same position.
				/// </summary>
				private static readonly LinearInterpolation ArrayX = new LinearInterpolation(new double[] { -15, -10, -8, -6, -4, -3, -2, -1, -0.5, -0.3 });
				private static readonly double[] ArrayY1 = new double[] { 0.21, 0.25, 0.26, 0.28, 0.30, 0.32, 0.35, 0.40, 0.50, 0.60 };
				private static readonly double[] ArrayY2 = new double[] { 0.36, 0.40, 0.41, 0.43, 0.45, 0.46, 0.50, 0.58, 0.65, 0.70 };
				private static readonly double[] ArrayY3 = new double[] { 0.41, 0.45, 0.46, 0.48, 0.50, 0.51, 0.55, 0.65, 0.75, 0.80 };
				private static readonly double[] ArrayY4 = new double[] { 0.51, 0.55, 0.56, 0.58, 0.60, 0.63, 0.68, 0.80, 0.92, 0.98 };
			}

			public static class N
			{
				/// <summary>
				/// η - Температурный коэффициент криогенного понижения температур замерзания раствора засоленных незасоленных грунтов.
				/// </summary>
				/// <param name="temperature">Температура.</param>
				/// <param name="ip">Число пластичности.</param>
				public static double? Value(double? temperature, double? ip)
				{
					if (temperature == null)
					{
						return null;
					}

					// Unlike Kw, a low or missing Ip uses a table row here instead of returning 0.
					if (ip == null || ip <= 0.02)
					{
						return ArrayX.Calculate(temperature.Value, ArrayY1);
					}

					if (ip <= 0.07)
					{
						return ArrayX.Calculate(temperature.Value, ArrayY2);
					}

					if (ip <= 0.13)
					{
						return ArrayX.Calculate(temperature.Value, ArrayY3);
					}

					return ArrayX.Calculate(temperature.Value, ArrayY4);
				}


				private static readonly LinearInterpolation ArrayX = new LinearInterpolation(new double[] { -15, -10, -8, -6, -4, -3, -2, -1, -0.5, -0.3 });
				private static readonly double[] ArrayY1 = new double[] { 4, 5, 6.5, 9, 14, 20, 34, 75, 160, 210 };
				private static readonly double[] ArrayY2 = new double[] { 3.5, 4.5, 5, 7, 11, 15, 24, 57, 130, 150 };
				private static readonly double[] ArrayY3 = new double[] { 2.3, 3.2, 4, 5.5, 8, 11, 19, 44, 103, 130 };
				private static readonly double[] ArrayY4 = new double[] { 2, 2.5, 3, 4, 6.5, 9.5, 17, 34, 70, 102 };
			}
		}

		#endregion
	}
}
