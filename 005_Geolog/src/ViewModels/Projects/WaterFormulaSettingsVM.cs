/*
 * Edits water formula settings through a getter delegate in the same way as the solid particle
 * density table: two double settings, each setter skipping changes within 1e-07, raising its
 * property change and then, inside a busy scope, calling the parent modify action and
 * SoilProbesParamsRelationsManager.WaterFormulaChanged. Both values must be above zero to pass
 * validation.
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
	public sealed class WaterFormulaSettingsVM : BaseValidationVM
	{
		private static class PropertyNames
		{
			static PropertyNames()
			{
				// The cached name for MinConcentration is stored under MinConcentrarton; both the
				// setter and its rule use that field, so they stay matched.
				MinConcentrarton = CommonHelpers.GetTypePropertyName<WaterFormulaSettingsVM>(i => i.MinConcentration);
				UseBracketsMinConcentration = CommonHelpers.GetTypePropertyName<WaterFormulaSettingsVM>(i => i.UseBracketsMinConcentration);
			}
 
			public static string MinConcentrarton { get; private set; }

			public static string UseBracketsMinConcentration { get; private set; }
		}
		
        private readonly Func<WaterFormulaSettings> _getData;
		private const string ValidateValueString = "Значение параметра должно быть больше 0.0";

        private readonly Action _modifyParentAction;
        public WaterFormulaSettingsVM(Func<WaterFormulaSettings> getData, Action modifyParentAction)
		{
			_getData = getData;
            _modifyParentAction = modifyParentAction;
		}

		public double MinConcentration
		{
			get
			{
				return _getData.Invoke().MinConcentration;
			}
			set
			{
				var s = _getData.Invoke();
				if (MathUtils.Equals(s.MinConcentration, value, 1e-07))
					return;
				s.MinConcentration = value;
				OnTableValuesChanged(PropertyNames.MinConcentrarton);
			}
		}

		public double UseBracketsMinConcentration
		{
			get
			{
				return _getData.Invoke().UseBracketsMinConcentration;
			}
			set
			{
				var s = _getData.Invoke();
				// UseBracketsMinConcentration is a double like MinConcentration and is compared
				// with the same tolerance, so setting 0.5 over a stored 0.50000001 changes
				// nothing.
				if (MathUtils.Equals(s.UseBracketsMinConcentration, value, 1e-07))
					return;
				s.UseBracketsMinConcentration = value;
				OnTableValuesChanged(PropertyNames.UseBracketsMinConcentration);
			}
		}

		protected override System.Collections.Generic.List<BaseRule> CreateRules()
		{
			var list = base.CreateRules();

			list.Add(new DelegateRule(PropertyNames.MinConcentrarton, ValidateValueString, () => !MathUtils.LessEqual(MinConcentration, 0.0, 1e-07)));
			// As with the rule above, 0.0 or any negative value fails for this setting too.
			list.Add(new DelegateRule(PropertyNames.UseBracketsMinConcentration, ValidateValueString, () => !MathUtils.LessEqual(UseBracketsMinConcentration, 0.0, 1e-07)));
			return list;
		}

		private void OnTableValuesChanged(string propertyName)
		{
			RaisePropertyChanged(propertyName);
			using (new BusyStateHelper(true))
			{
                _modifyParentAction.Invoke();
                SoilProbesParamsRelationsManager.WaterFormulaChanged();
            }
		}
	}
}
