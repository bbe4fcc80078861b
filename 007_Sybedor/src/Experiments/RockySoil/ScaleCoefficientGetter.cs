/*
 * Provides one shared instance, built lazily on first access to Instance, that maps s to a
 * coefficient through a fixed LinearInterpolation table.
 */
using System;
using Common.Utils;

namespace Sybedor.Experiments.RockySoil
{
	public sealed class ScaleCoefficientGetter
	{
		private static readonly Lazy<ScaleCoefficientGetter> LazyInstance = new Lazy<ScaleCoefficientGetter>(() => new ScaleCoefficientGetter());

		/// <summary>
		/// The two arrays pair by index, with 14 entries each and s values ascending; for example,
		/// s 15 pairs with 1.
		/// </summary>
		private readonly LinearInterpolation _linearInterpolation =
			new LinearInterpolation(
				new double[] { 3, 4, 5, 8, 10, 15, 20, 30, 35, 40, 45, 50, 80, 100 },
				new[] { 0.67, 0.72, 0.76, 0.85, 0.9, 1, 1.08, 1.19, 1.24, 1.28, 1.32, 1.35, 1.52, 1.61 });

		private ScaleCoefficientGetter() { }

		public static ScaleCoefficientGetter Instance => LazyInstance.Value;

		public double GetCoefficient(double s)
		{
			return _linearInterpolation.Calculate(s);
		}
	}
}
