/*
 * Singleton one-dimensional lookup that maps qs on a 1000 to 30000 grid to a beta coefficient,
 * which falls from 0.9 to 0.2.
 */
using System;
using Common.Utils;

namespace Sybedor.StatZnd.Calculations.Helpers
{
	public sealed class QsToRsTransitionRateTable
	{
		private static readonly Lazy<QsToRsTransitionRateTable> LazyInstance =
			new Lazy<QsToRsTransitionRateTable>(() => new QsToRsTransitionRateTable());

		private readonly LinearInterpolation _qsByBeta =
			new LinearInterpolation(new[] { 1000.0, 2500, 5000, 7500, 10000, 15000, 20000, 30000 },
				new[] { 0.9, 0.8, 0.65, 0.55, 0.45, 0.35, 0.3, 0.2 });

		private QsToRsTransitionRateTable()
		{
		}

		public static QsToRsTransitionRateTable Instance
		{
			get
			{
				return LazyInstance.Value;
			}
		}

		/// <summary>
		/// At a grid node the tabulated value comes back directly, e.g. qs = 5000 gives 0.65.
		/// </summary>
		public double GetBeta(double qs)
		{
			return _qsByBeta.Calculate(qs, null);
		}
	}
}
