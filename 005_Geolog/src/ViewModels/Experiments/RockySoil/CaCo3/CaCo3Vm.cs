/*
 * Defines the calcium carbonate experiment view model, a single-result soil experiment created
 * with every SoilProbeParams flag except StringUzl. It adds one validation rule to the base rules:
 * ManualResult may be empty or must lie in the range 0 to 100 checked by
 * MathUtils.RangeLeftClosedRightClosed, so 37.5 passes and 150 fails.
 */
using System;
using System.Collections.Generic;
using Common.Data;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Sybedor.Experiments.RockySoil.CalciumCarbonate;

namespace Geolog.ViewModels.Experiments.RockySoil.CaCo3
{
    public sealed class CaCo3Vm : SimpleSoilExperimentProps<CalciumCarbonateExperiment>
    {
        private static class PropertyNames
        {
            public static string ManualResult { get; }

            /// <summary>
            /// The property name is resolved once, from a lambda, so the rule stays tied to
            /// ManualResult if the property is renamed.
            /// </summary>
            static PropertyNames()
            {
                ManualResult = CommonHelpers.GetTypePropertyName<CaCo3Vm>(i => i.ManualResult);
            }
        }

        public CaCo3Vm(Func<CalciumCarbonateExperiment> getFunc, Action<CalciumCarbonateExperiment> setFunc, Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, Action<SoilProbeParams> resultChanged)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, SoilProbeParams.All & ~SoilProbeParams.StringUzl, resultChanged)
        { }

        protected override List<BaseRule> CreateRules()
        {
            var list = base.CreateRules();
            list.Add(new DelegateRule(PropertyNames.ManualResult, "Содержание CaCO3 должно быть в пределах от 0 до 100 %",
                        () => ManualResult == null || MathUtils.RangeLeftClosedRightClosed(ManualResult.Value, 0, 100)));
            return list;
        }
    }
}
