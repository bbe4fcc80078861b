/*
 * Singleton lookup that turns a value q into E, c and phi values for loam or clay by linear
 * interpolation over one shared q grid. Both public methods read the same E column and differ only
 * in their c and phi columns; each returns a ModuleResult whose properties cannot be changed from
 * outside.
 */
using Common.Utils;
using System;

namespace Sybedor.StatZnd.Calculations.Helpers
{
	public sealed class DeformReposeCohesions
	{
		private static readonly Lazy<DeformReposeCohesions> LazyInstance =
			new Lazy<DeformReposeCohesions>(() => new DeformReposeCohesions());

		/// <summary>
		/// Shared x grid. Every column array below has seven entries, aligned with it index by
		/// index.
		/// </summary>
		private readonly LinearInterpolation _q =
			new LinearInterpolation(new[] { 0.5, 1, 2, 3, 4, 5, 6 });

		/// <summary>
		/// Each entry is seven times its grid value (0.5 gives 3.5, 6 gives 42), so within the grid
		/// E works out to 7·q.
		/// </summary>
		private readonly double[] _e = new[] { 3.5, 7, 14, 21, 28, 35, 42 };
		private readonly double[] _phiLoam = new[] { 16.0, 19, 21, 23, 25, 26, 27 };
		private readonly double[] _cLoam = new[] { 14.0, 17, 23, 29, 35, 41, 47 };
		private readonly double[] _phiClay = new[] { 14.0, 17, 18, 20, 22, 24, 25 };
		private readonly double[] _cClay = new[] { 25.0, 30, 35, 40, 45, 50, 55 };

		private DeformReposeCohesions()
		{
		}

		public static DeformReposeCohesions Instance
		{
			get
			{
				return LazyInstance.Value;
			}
		}

		public ModuleResult GetLoamResult(double q)
		{
			double e = _q.Calculate(q, _e);
			// Cohesion is divided by 1000 after interpolation: at q = 2 the loam column gives 23,
			// so C is 0.023.
			double c = _q.Calculate(q, _cLoam) / 1000;
			double phi = _q.Calculate(q, _phiLoam);
			return new ModuleResult(e, c, phi);
		}

		public ModuleResult GetClayResult(double q)
		{
			double e = _q.Calculate(q, _e);
			double c = _q.Calculate(q, _cClay) / 1000;
			double phi = _q.Calculate(q, _phiClay);
			return new ModuleResult(e, c, phi);
		}

		public sealed class ModuleResult
		{
			public ModuleResult(double e, double c, double phi)
			{
				E = e;
				C = c;
				Phi = phi;
			}

			public double E { get; private set; }

			public double C { get; private set; }

			public double Phi { get; private set; }
		}
	}
}
