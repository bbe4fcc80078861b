using System;

namespace Reports.Models
{
	/// <summary>
	/// Extensions double.
	/// </summary>
	public static class DoubleExtensions
	{
		/// <summary>
		/// Позволяет удалить шум, возникающий на границе представления числа с плавающей точкой, удаляя точность на n разрядов.
		/// </summary>
		/// <param name="value">Округляемое значение.</param>
		/// <param name="maxDigits">Количество разрядов.</param>
		public static double RemoveNoise(this double value, int maxDigits = 8)
		{
			// The value is formatted with maxDigits digits after the point in scientific form,
			// which is maxDigits+1 significant digits, and parsed back. For example,
			// 0.30000000000000004 becomes 0.3. Both steps use the current culture, so they agree.
			return Double.Parse(value.ToString("e" + maxDigits));
		}

		/// <summary>
		/// Позволяет округлить число к указанному множителю в большую сторону.
		/// </summary>
		/// <param name="value">Округляемое значение.</param>
		/// <param name="step">Шаг округления.</param>
		/// <returns>Округленное значение.</returns>
		public static double ToUpperMultiple(this double value, double step)
		{
			// For example, 7.3 with step 0.5 gives ceil(14.6) = 15, so the result is 7.5. Step
			// must be nonzero, and value/step must fit in int.
			int count = (int) (Math.Ceiling(value/step));
			double result = step*count;
			return RemoveNoise(result);
		}

		/// <summary>
		/// Позволяет округлить число к указанному множителю в меньшую сторону.
		/// </summary>
		/// <param name="value">Округляемое значение.</param>
		/// <param name="step">Шаг округления.</param>
		/// <returns>Округленное значение.</returns>
		public static double ToLowerMultiple(this double value, double step)
		{
			// For example, 7.3 with step 0.5 gives floor(14.6) = 14, so the result is 7.0. For
			// negative values, -7.3 gives -15, so the result is -7.5.
			int count = (int) (Math.Floor(value/step));
			double result = step*count;
			return RemoveNoise(result);
		}
	}
}
