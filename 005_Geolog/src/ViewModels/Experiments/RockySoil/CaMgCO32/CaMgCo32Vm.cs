/*
 * Holds the view-model for the CaMg(CO3)2 soil parameter. The constructor forwards the experiment
 * accessors and callbacks to the shared base with the CaMgCO32 parameter. The class adds one
 * validation rule on the manual result to the base rules.
 */
using Common.Data;
using Common.Utils;
using Sybedor.Experiments.RockySoil.CalciumDolomite;
using System;
using System.Collections.Generic;

using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.Experiments.RockySoil.CaCo3;

namespace Geolog.ViewModels.Experiments.RockySoil.CaMgCO32
{
    public sealed class CaMgCo32Vm : SimpleSoilExperimentProps<CalciumDolomiteExperiment>
    {
        public CaMgCo32Vm(Func<CalciumDolomiteExperiment> getFunc, Action<CalciumDolomiteExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, Action<SoilProbeParams> resultChanged)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, SoilProbeParams.CaMgCO32, resultChanged)
        {
        }

        /// <summary>
        /// Extends the base rule list rather than replacing it, so the base checks still run. A
        /// null manual result passes, so an empty field is not flagged; any other value is
        /// range-checked against 0 and 100.
        /// </summary>
        protected override List<BaseRule> CreateRules()
        {
            var rules = base.CreateRules();
            rules.Add(new DelegateRule(PropertyNames.ManualResult, "Содержание CaMg(CO3)2 должно быть в пределах от 0 до 100 %", 
                () => !ManualResult.HasValue || MathUtils.RangeLeftClosedRightClosed(ManualResult.Value, 0, 100)));
            return rules;
        }

        /// <summary>
        /// The property name is resolved once, in the static constructor, from a property
        /// expression rather than a typed string.
        /// </summary>
        private static class PropertyNames
        {
            static PropertyNames()
            {
                ManualResult = CommonHelpers.GetTypePropertyName<CaCo3Vm>(i => i.ManualResult);
            }

            public static string ManualResult { get; private set; }
        }
    }
}
