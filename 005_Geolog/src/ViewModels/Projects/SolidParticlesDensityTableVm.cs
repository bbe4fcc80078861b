/*
 * Edits a solid particle density table through a getter delegate: five sand values are plain
 * properties of the table, and six more are read and written through the table's indexer keyed by
 * IpValues. Each setter ignores changes within 1e-07, stores the new value, raises the property
 * change, then runs the parent modify action and tells SoilProbesParamsRelationsManager that the
 * table changed. Validation rules require each of the eleven values to be above zero and read them
 * live through the same properties.
 */
using System;
using System.Linq.Expressions;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Probes;
using Sybedor.Projects;

namespace Geolog.ViewModels.Projects
{
    public sealed class SolidParticlesDensityTableVm : BaseValidationVM
    {
		/// <summary>
		/// Names are taken from lambda expressions once, in the static constructor, so the strings
		/// passed to RaisePropertyChanged and to the rules follow a rename of the property instead
		/// of going stale.
		/// </summary>
		private static class PropertyNames
		{
			static PropertyNames()
			{
				SandGravellyValue = CommonHelpers.GetTypePropertyName<SolidParticlesDensityTableVm>(i => i.SandGravellyValue);
				SandLargeValue = CommonHelpers.GetTypePropertyName<SolidParticlesDensityTableVm>(i => i.SandLargeValue);
				SandMediumSizeValue = CommonHelpers.GetTypePropertyName<SolidParticlesDensityTableVm>(i => i.SandMediumSizeValue);
				SandFineValue = CommonHelpers.GetTypePropertyName<SolidParticlesDensityTableVm>(i => i.SandFineValue);
				SandSiltyValue = CommonHelpers.GetTypePropertyName<SolidParticlesDensityTableVm>(i => i.SandSiltyValue);

				PsForIp003Value = CommonHelpers.GetTypePropertyName<SolidParticlesDensityTableVm>(i => i.PsForIp003Value);
				PsForIp007Value = CommonHelpers.GetTypePropertyName<SolidParticlesDensityTableVm>(i => i.PsForIp007Value);
				PsForIp010Value = CommonHelpers.GetTypePropertyName<SolidParticlesDensityTableVm>(i => i.PsForIp010Value);
				PsForIp017Value = CommonHelpers.GetTypePropertyName<SolidParticlesDensityTableVm>(i => i.PsForIp017Value);
				PsForIp020Value = CommonHelpers.GetTypePropertyName<SolidParticlesDensityTableVm>(i => i.PsForIp020Value);
				PsForIp034Value = CommonHelpers.GetTypePropertyName<SolidParticlesDensityTableVm>(i => i.PsForIp034Value);
			}
 
			public static string SandGravellyValue { get; private set; }
			public static string SandLargeValue { get; private set; }
			public static string SandMediumSizeValue { get; private set; }
			public static string SandFineValue { get; private set; }
			public static string SandSiltyValue { get; private set; }

			public static string PsForIp003Value { get; private set; }
			public static string PsForIp007Value { get; private set; }
			public static string PsForIp010Value { get; private set; }
			public static string PsForIp017Value { get; private set; }
			public static string PsForIp020Value { get; private set; }
			public static string PsForIp034Value { get; private set; }
		}
        
        /// <summary>
        /// Invoked on every get and set rather than cached, so the view model always works on
        /// whatever table the delegate returns at that moment; every accessor dereferences the
        /// result, so the delegate must not return null.
        /// </summary>
        private readonly Func<SolidParticlesDensityTable> _getData;
		private const string ValidateValueString = "Значение параметра должно быть больше 0.0";

        /// <summary>
        /// Called after every accepted change, inside the busy scope, to let the owner react.
        /// </summary>
        private readonly Action _modifyParentAction;
        public SolidParticlesDensityTableVm(Func<SolidParticlesDensityTable> getData, Action modifyParentAction)
		{
			_getData = getData;
            _modifyParentAction = modifyParentAction;
		}

		public double SandGravellyValue
		{
			get
			{
				return _getData.Invoke().SandGravellyValue;
			}
			set
			{
				var s = _getData.Invoke();
				// Tolerance comparison: entering 2.65 over a stored 2.65000000001 counts as no
				// change, so no notification, no parent action and no relations update run.
				if (MathUtils.Equals(s.SandGravellyValue, value, 1e-07))
					return;
				// The table object is written directly, so the stored value changes before any
				// listener is told about it.
				s.SandGravellyValue = value;
				OnTableValuesChanged(PropertyNames.SandGravellyValue);
			}
		}

		public double SandLargeValue
		{
			get
			{
				return _getData.Invoke().SandLargeValue;
			}
			set
			{
				var s = _getData.Invoke();
				if (MathUtils.Equals(s.SandLargeValue, value, 1e-07))
					return;
				s.SandLargeValue = value;
				OnTableValuesChanged(PropertyNames.SandLargeValue);
			}
		}

		public double SandMediumSizeValue
		{
			get
			{
				return _getData.Invoke().SandMediumSizeValue;
			}
			set
			{
				var s = _getData.Invoke();
				if (MathUtils.Equals(s.SandMediumSizeValue, value, 1e-07))
					return;
				s.SandMediumSizeValue = value;
				OnTableValuesChanged(PropertyNames.SandMediumSizeValue);
			}
		}

		public double SandFineValue
		{
			get
			{
				return _getData.Invoke().SandFineValue;
			}
			set
			{
				var s = _getData.Invoke();
				if (MathUtils.Equals(s.SandFineValue, value, 1e-07))
					return;
				s.SandFineValue = value;
				OnTableValuesChanged(PropertyNames.SandFineValue);
			}
		}

		public double SandSiltyValue
		{
			get
			{
				return _getData.Invoke().SandSiltyValue;
			}
			set
			{
				var s = _getData.Invoke();
				if (MathUtils.Equals(s.SandSiltyValue, value, 1e-07))
					return;
				s.SandSiltyValue = value;
				OnTableValuesChanged(PropertyNames.SandSiltyValue);
			}
		}

		public double PsForIp003Value
		{
			get
			{
				// The Ip values live in the table's indexer under an IpValues key rather than in
				// named properties; the getter returns whatever the indexer holds for that key.
				return _getData.Invoke()[SolidParticlesDensityTable.IpValues.Ip003];
			}
			set
			{
				var s = _getData.Invoke();
				if (MathUtils.Equals(s[SolidParticlesDensityTable.IpValues.Ip003], value, 1e-07))
					return;
				// Same sequence as the sand values: tolerance check, indexer write, then the
				// shared change handler.
				s[SolidParticlesDensityTable.IpValues.Ip003] = value;
				OnTableValuesChanged(PropertyNames.PsForIp003Value);
			}
		}

		public double PsForIp007Value
		{
			get
			{
				return _getData.Invoke()[SolidParticlesDensityTable.IpValues.Ip007];
			}
			set
			{
				var s = _getData.Invoke();
				if (MathUtils.Equals(s[SolidParticlesDensityTable.IpValues.Ip007], value, 1e-07))
					return;
				s[SolidParticlesDensityTable.IpValues.Ip007] = value;
				OnTableValuesChanged(PropertyNames.PsForIp007Value);
			}
		}

		public double PsForIp010Value
		{
			get
			{
				return _getData.Invoke()[SolidParticlesDensityTable.IpValues.Ip010];
			}
			set
			{
				var s = _getData.Invoke();
				if (MathUtils.Equals(s[SolidParticlesDensityTable.IpValues.Ip010], value, 1e-07))
					return;
				s[SolidParticlesDensityTable.IpValues.Ip010] = value;
				OnTableValuesChanged(PropertyNames.PsForIp010Value);
			}
		}

		public double PsForIp017Value
		{
			get
			{
				return _getData.Invoke()[SolidParticlesDensityTable.IpValues.Ip017];
			}
			set
			{
				var s = _getData.Invoke();
				if (MathUtils.Equals(s[SolidParticlesDensityTable.IpValues.Ip017], value, 1e-07))
					return;
				s[SolidParticlesDensityTable.IpValues.Ip017] = value;
				OnTableValuesChanged(PropertyNames.PsForIp017Value);
			}
		}

		public double PsForIp020Value
		{
			get
			{
				return _getData.Invoke()[SolidParticlesDensityTable.IpValues.Ip020];
			}
			set
			{
				var s = _getData.Invoke();
				if (MathUtils.Equals(s[SolidParticlesDensityTable.IpValues.Ip020], value, 1e-07))
					return;
				s[SolidParticlesDensityTable.IpValues.Ip020] = value;
				OnTableValuesChanged(PropertyNames.PsForIp020Value);
			}
		}

		public double PsForIp034Value
		{
			get
			{
				return _getData.Invoke()[SolidParticlesDensityTable.IpValues.Ip034];
			}
			set
			{
				var s = _getData.Invoke();
				if (MathUtils.Equals(s[SolidParticlesDensityTable.IpValues.Ip034], value, 1e-07))
					return;
				s[SolidParticlesDensityTable.IpValues.Ip034] = value;
				OnTableValuesChanged(PropertyNames.PsForIp034Value);
			}
		}

		protected override System.Collections.Generic.List<BaseRule> CreateRules()
		{
			// Base rules are kept and the eleven value rules are appended to them.
			var list = base.CreateRules();
			
			// Each rule passes only when the value is not less than or equal to zero within 1e-07;
			// 0.0 and -1.0 both fail with ValidateValueString, while 2.65 passes. The lambda reads
			// the property at check time, so it sees the current table.
			list.Add(new DelegateRule(PropertyNames.SandGravellyValue, ValidateValueString, () => !MathUtils.LessEqual(SandGravellyValue, 0.0, 1e-07)));
			list.Add(new DelegateRule(PropertyNames.SandLargeValue, ValidateValueString, () => !MathUtils.LessEqual(SandLargeValue, 0.0, 1e-07)));
			list.Add(new DelegateRule(PropertyNames.SandMediumSizeValue, ValidateValueString, () => !MathUtils.LessEqual(SandMediumSizeValue, 0.0, 1e-07)));
			list.Add(new DelegateRule(PropertyNames.SandFineValue, ValidateValueString, () => !MathUtils.LessEqual(SandFineValue, 0.0, 1e-07)));
			list.Add(new DelegateRule(PropertyNames.SandSiltyValue, ValidateValueString, () => !MathUtils.LessEqual(SandSiltyValue, 0.0, 1e-07)));

			list.Add(new DelegateRule(PropertyNames.PsForIp003Value, ValidateValueString, () => !MathUtils.LessEqual(PsForIp003Value, 0.0, 1e-07)));
			list.Add(new DelegateRule(PropertyNames.PsForIp007Value, ValidateValueString, () => !MathUtils.LessEqual(PsForIp007Value, 0.0, 1e-07)));
			list.Add(new DelegateRule(PropertyNames.PsForIp010Value, ValidateValueString, () => !MathUtils.LessEqual(PsForIp010Value, 0.0, 1e-07)));
			list.Add(new DelegateRule(PropertyNames.PsForIp017Value, ValidateValueString, () => !MathUtils.LessEqual(PsForIp017Value, 0.0, 1e-07)));
			list.Add(new DelegateRule(PropertyNames.PsForIp020Value, ValidateValueString, () => !MathUtils.LessEqual(PsForIp020Value, 0.0, 1e-07)));
			list.Add(new DelegateRule(PropertyNames.PsForIp034Value, ValidateValueString, () => !MathUtils.LessEqual(PsForIp034Value, 0.0, 1e-07)));
			return list;
		}

		private void OnTableValuesChanged(string propertyName)
		{
			// Notification is raised before the parent action and the relations manager run, so
			// bound controls already have the new value even if those later steps throw.
			RaisePropertyChanged(propertyName);
			// The using block disposes the BusyStateHelper when both calls finish or one of them
			// throws.
			using (new BusyStateHelper(true))
			{
                _modifyParentAction.Invoke();
                // Order matters here: the owner's action runs first, then the relations manager is
                // told the table changed.
                SoilProbesParamsRelationsManager.PsByTableChanged();
            }
		}
	}
}
