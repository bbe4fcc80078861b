/*
 * Singleton linear lookup that gives E from q for sand on a 2 to 20 grid. GetAlluvial and
 * GetNonAlluvial each read their own column.
 */
using Common.Utils;

using System;

namespace Sybedor.StatZnd.Calculations.Helpers
{
	public sealed class SandDeformTable
	{
		private static readonly Lazy<SandDeformTable> LazyInstance =
			new Lazy<SandDeformTable>(() => new SandDeformTable());

		private readonly LinearInterpolation _q =
			new LinearInterpolation(new[] { 2.0, 4, 6, 8, 10, 12, 14, 16, 18, 20 });

		/// <summary>
		/// Each entry is three times its grid value, so q = 10 gives 30.
		/// </summary>
		private readonly double[] _e = new[] { 6.0, 12, 18, 24, 30, 36, 42, 48, 54, 60 };


		/// <summary>
		/// This column is flatter: q = 10 gives 28, and q = 20 gives 41 against 60 in _e.
		/// </summary>
		private readonly double[] _eAlluvialnieFluviogliacialnie =
			new[] { 17.0, 20, 22, 25, 28, 30, 33, 36, 38, 41 };

		private SandDeformTable()
		{
		}

		public static SandDeformTable Instance
		{
			get
			{
				return LazyInstance.Value;
			}
		}

		public double? GetNonAlluvial(double q)
		{
			return _q.Calculate(q, _e);
		}

		public double? GetAlluvial(double q)
		{
			return _q.Calculate(q, _eAlluvialnieFluviogliacialnie);
		}
	}
}
