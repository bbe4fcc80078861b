/*
 * Exposes tau values for one fixed ShiftType as bindable properties, one per ConstantPressForT
 * member. Each property is read by calling the supplied delegate with that member and the type.
 */
using System;
using Common.Data;
using Geolog.ViewModels.BaseCode;
using Sybedor.Experiments.Mechanical.Shift;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Shift
{
	public sealed class ShiftExperimentTauValues : UpdateBindingsVM
	{
		private readonly Func<ConstantPressForT, ShiftType, double?> _getTValue;
		private readonly ShiftType _type;

		public ShiftExperimentTauValues(Func<ConstantPressForT, ShiftType, double?> getTValue, ShiftType type)
		{
			// A null delegate is rejected here because every property getter calls it.
			if (getTValue == null)
				throw new ArgumentNullException(@"getTValue");
			_getTValue = getTValue;
			_type = type;
		}

		#region Public Properties

		/// <summary>
		/// Nothing is cached: each read calls the delegate again, so a refreshed binding sees
		/// current results.
		/// </summary>
		public double? T0025 => _getTValue(ConstantPressForT.T0025, _type);

		public double? T005 => _getTValue(ConstantPressForT.T005, _type);

		public double? T0075 => _getTValue(ConstantPressForT.T0075, _type);

		public double? T01 => _getTValue(ConstantPressForT.T01, _type);

		public double? T0125 => _getTValue(ConstantPressForT.T0125, _type);

		public double? T015 => _getTValue(ConstantPressForT.T015, _type);

		public double? T02 => _getTValue(ConstantPressForT.T02, _type);

		public double? T03 => _getTValue(ConstantPressForT.T03, _type);

		public double? T05 => _getTValue(ConstantPressForT.T05, _type);

		#endregion
	}
}
