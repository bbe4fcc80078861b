/*
 * Binds the Ca2Mg2 calc of a water experiment to the view model and creates two result properties:
 * Ca2Result reported under Sup6 and Mg2Result under InfMg. Result changes are forwarded to the
 * owner for both parameters.
 */
using System;
using System.Linq.Expressions;
using Common.Data;
using Geolog.Helpers;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Water;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    public sealed class Ca2Mg2WaterCalcVm : Ca2Mg2CalcVm<ChemistryWaterExperiment, Ca2Mg2WaterCalc>
    {
        private readonly Action<WaterProbeParams> _resultChanged;

        public Ca2Mg2WaterCalcVm(Func<ChemistryWaterExperiment> getExp, Action<IExpUndoProps> modifyProbeVm,
            Action<WaterProbeParams> resultChanged, IExpChanged expChanged)
            : base(getExp, modifyProbeVm, () => getExp().Ca2Mg2)
        {
            _resultChanged = resultChanged;
            // The ?. makes each result getter yield null when the experiment has no Ca2Mg2 calc.
            Ca2 = new ChemWaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyProbeVm,
                () => GetExp().Ca2Mg2?.Ca2Result, expChanged, WaterProbeParams.Sup6, resultChanged);
            Mg2 = new ChemWaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyProbeVm,
                () => GetExp().Ca2Mg2?.Mg2Result, expChanged, WaterProbeParams.InfMg, resultChanged);
        }

        /// <summary>
        /// Runs the base handling first, then tells the owner that both parameters changed, Sup6
        /// before InfMg.
        /// </summary>
        protected override void ModifyExpResults()
        {
            base.ModifyExpResults();
            _resultChanged.Invoke(WaterProbeParams.Sup6);
            _resultChanged.Invoke(WaterProbeParams.InfMg);
        }
    }
}
