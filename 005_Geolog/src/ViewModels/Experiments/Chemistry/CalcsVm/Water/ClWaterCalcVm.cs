/*
 * Binds the Cl calc of a water experiment, adding one result property reported under InfCl and
 * forwarding result changes for that parameter.
 */
using System;
using Common.Data;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Water;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    public sealed class ClWaterCalcVm : ClCalcVm<ChemistryWaterExperiment, ClWaterCalc>
    {
        /// <summary>
        /// Same value the constructor passes to the result property, so the notification in
        /// ModifyExpResults targets the parameter that property reports.
        /// </summary>
        private const WaterProbeParams Param = WaterProbeParams.InfCl;
        private readonly Action<WaterProbeParams> _resultChanged;

        public ClWaterCalcVm(Func<ChemistryWaterExperiment> getExp, Action<IExpUndoProps> modifyProbeVm,
            Action<WaterProbeParams> resultChanged, IExpChanged expChanged)
            : base(getExp, modifyProbeVm, () => getExp().Cl)
        {
            _resultChanged = resultChanged;
            Result = new ChemWaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyProbeVm,
                () => GetExp().Cl?.Result, expChanged, WaterProbeParams.InfCl, resultChanged);
        }

        protected override void ModifyExpResults()
        {
            base.ModifyExpResults();
            // The base handling runs first, then the owner is notified for InfCl.
            _resultChanged.Invoke(Param);
        }
    }
}
