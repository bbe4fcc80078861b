using Common.Utils;

namespace Sybedor.Calculates.Frozen
{
	public class CalcCmnFrozen
	{
		/// <summary>
		/// Ice content as total water minus unfrozen water; null when unfrozen exceeds total, so
		/// the result is never negative.
		/// </summary>
		public static double? Wi(double? wtot, double? wm)
		{
			if (wtot == null || wm == null || wm.Value > wtot.Value)
			{
				return null;
			}

			return wtot - wm;
		}
		
		/// <summary>
		/// Wic - Содержание незамёрзшей воды в породах за счёт адсорбционно-осмотического переноса, д.е.
		/// </summary>
		/// <param name="wm">Wm - Количество незамёрзшей воды в породах при данной температуре, д.е.</param>
		/// <param name="ww">Ww - Содержание незамёрзшей свободной воды, д.е.</param>
		public static double? Wic(double? wm, double? ww)
		{
			if (wm == null || ww == null)
			{
				return null;
			}

			return wm - ww;
		}

		/// <summary>
		/// Itot - Показатель общего льдистого состояния породы.
		/// </summary>
		/// <param name="p">(P) Объемная масса породы, г/см^3.</param>
		/// <param name="wtot">(Wtot) Суммарное содержание воды, д.е.</param>
		/// <param name="wWater">(Ww) Содержание незамёрзшей свободной воды, д.е.</param>
		/// <param name="pi">(ρi) Плотность льда, г/см3.</param>
		public static double? Itot(double? p, double? wtot, double? wWater, double? pi)
		{
			if (p == null || wtot == null || wWater == null || pi == null)
			{
				return null;
			}

			// Denominator is ice density times (1 + Wtot); e.g. 0.9 * (1 + 0.3) = 1.17, and a zero
			// gives null rather than a division by zero.
			var dt = pi * (1 + wtot);
			if (!MathUtils.IsNotZero(dt.Value))
			{
				return null;
			}

			// With p = 1.8, Wtot = 0.3, Ww = 0.1, ρi = 0.9 this gives 1.8 * 0.2 / 1.17 ≈ 0.308.
			return p * (wtot - wWater) / dt;
		}

		/// <summary>
		/// Iic - Показатель льдистого состояния породы за счёт кристаллизации порового льда.
		/// </summary>
		/// <param name="itot">(Itot) Показатель общего льдистого состояния породы, д.е.</param>
		/// <param name="ii">(Ii) Коэффициент льдистости породы за счёт объёма образовавшегося льда при кристаллизации свободной воды, д.е.</param>
		public static double? Iic(double? itot, double? ii)
		{
			if (itot == null || ii == null)
			{
				return null;
			}

			return itot - ii;
		}

		/// <summary>
		/// Ii - Показатель льдистого состояния породы за счёт объёма образовавшегося льда при кристаллизации свободной воды.
		/// </summary>
		/// <param name="ps">(Ps) Плотность частиц дисперсных грунтов, г/см^3.</param>
		/// <param name="wtot">(Wtot) Суммарное содержание воды, д.е.</param>
		/// <param name="ww">(Ww) Содержание незамёрзшей свободной воды, д.е.</param>
		/// <param name="wm">(Wm) Количество незамёрзшей воды в породах, д.е.</param>
		/// <param name="pi">(ρi) Плотность льда, г/см^3.</param>
		public static double? Ii(double? ps, double? wtot, double? ww, double? wm, double? pi)
		{
			if (ps == null || wtot == null || ww == null || wm == null || pi == null)
			{
				return null;
			}

			double? result = null;

			// Only a tenth of the free unfrozen water enters the denominator; a zero denominator
			// gives null.
			var na = pi + ps * (wtot - 0.1 * ww);
			var nb = ps * (wtot - wm);

			if (!MathUtils.IsNotZero(na.Value))
			{
				return null;
			}

			result = nb / na;
			return result;
		}

		/// <summary>
		/// Sr - Показатель степени морозного пучения.
		/// </summary>
		/// <param name="wic">(Wic) Содержание незамёрзшей воды в породах за счёт адсорбционно-осмотического переноса, д.е.</param>
		/// <param name="ww">(Ww) Содержание незамёрзшей свободной воды, д.е.</param>
		/// <param name="ps">(Ps) Плотность частиц дисперсных грунтов, г/см^3.</param>
		/// <param name="ef">(ef) Относительная удельная теплота фазового перехода.</param>
		/// <param name="pw">(ρw) Плотность воды, г/см^3.</param>
		public static double? Sr(double? wic, double? ww, double? ps, double? ef, double? pw)
		{
			if (wic == null || ww == null || ps == null || ef == null || pw == null)
			{
				return null;
			}

			double? result = null;

			var dt = ef * pw;
			if (!MathUtils.IsNotZero(dt.Value))
			{
				return null;
			}

			// Adsorbed water is weighted by 1.1 against free water before scaling by particle
			// density over ef * ρw; a zero ef * ρw gives null.
			result = 1.1 * wic + ww;
			result *= ps;
			result /= dt;

			return result;
		}
	}
}
