/*
 * Holds twelve SoilProbeParams: four kinds (C, Fi, TanFi, T0025) for each of three ShiftType
 * values, and returns the one that matches a requested type. The unsuffixed fields serve
 * ShiftType.П, the fields ending in 1 serve Р and those ending in 2 serve С. Each getter applies
 * this same mapping.
 */
using System;
using Common.Data;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift
{
	/// <summary>
	/// default(ShiftParams) skips the constructor and leaves all twelve fields at their type's
	/// default.
	/// </summary>
	public struct ShiftParams
	{
		private readonly SoilProbeParams _cParam;
		private readonly SoilProbeParams _fiParam;
		private readonly SoilProbeParams _tanFiParam;
		private readonly SoilProbeParams _t0025Param;
		private readonly SoilProbeParams _cParam1;
		private readonly SoilProbeParams _fiParam1;
		private readonly SoilProbeParams _tanFiParam1;
		private readonly SoilProbeParams _t0025Param1;
		private readonly SoilProbeParams _cParam2;
		private readonly SoilProbeParams _fiParam2;
		private readonly SoilProbeParams _tanFiParam2;
		private readonly SoilProbeParams _t0025Param2;

		/// <summary>
		/// Parameters come in three groups of four (C, Fi, TanFi, T0025): first for П, then Р, then
		/// С. Because all have the same type, passing them in another order compiles and silently
		/// swaps the results.
		/// </summary>
		public ShiftParams(
			SoilProbeParams cParam,
			SoilProbeParams fiParam,
			SoilProbeParams tanFiParam,
			SoilProbeParams t0025Param,
			SoilProbeParams cParam1,
			SoilProbeParams fiParam1,
			SoilProbeParams tanFiParam1,
			SoilProbeParams t0025Param1,
			SoilProbeParams cParam2,
			SoilProbeParams fiParam2,
			SoilProbeParams tanFiParam2,
			SoilProbeParams t0025Param2)
		{
			_cParam = cParam;
			_fiParam = fiParam;
			_tanFiParam = tanFiParam;
			_t0025Param = t0025Param;
			_cParam1 = cParam1;
			_fiParam1 = fiParam1;
			_tanFiParam1 = tanFiParam1;
			_t0025Param1 = t0025Param1;
			_cParam2 = cParam2;
			_fiParam2 = fiParam2;
			_tanFiParam2 = tanFiParam2;
			_t0025Param2 = t0025Param2;
		}

		/// <summary>
		/// Any value other than the three handled ones, such as a cast integer, throws
		/// ArgumentOutOfRangeException. GetFi, GetTanFi and GetT0025 behave the same way.
		/// </summary>
		public SoilProbeParams GetC(ShiftType type)
		{
			switch (type)
			{
				case ShiftType.П: return _cParam;
				case ShiftType.Р: return _cParam1;
				case ShiftType.С: return _cParam2;
				default: throw new ArgumentOutOfRangeException(nameof(type));
			}
		}

		public SoilProbeParams GetFi(ShiftType type)
		{
			switch (type)
			{
				case ShiftType.П: return _fiParam;
				case ShiftType.Р: return _fiParam1;
				case ShiftType.С: return _fiParam2;
				default: throw new ArgumentOutOfRangeException(nameof(type));
			}
		}

		public SoilProbeParams GetTanFi(ShiftType type)
		{
			switch (type)
			{
				case ShiftType.П: return _tanFiParam;
				case ShiftType.Р: return _tanFiParam1;
				case ShiftType.С: return _tanFiParam2;
				default: throw new ArgumentOutOfRangeException(nameof(type));
			}
		}

		public SoilProbeParams GetT0025(ShiftType type)
		{
			switch (type)
			{
				case ShiftType.П: return _t0025Param;
				case ShiftType.Р: return _t0025Param1;
				case ShiftType.С: return _t0025Param2;
				default: throw new ArgumentOutOfRangeException(nameof(type));
			}
		}
	}
}
