/*
 * Binds the DryResidue calc of a water experiment, adding a result property reported under AACaCl
 * and forwarding result changes for that parameter to the owner.
 */
using System;
using Common.Data;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Water;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    public sealed class DryResidueWaterCalcVm : DryResidueCalcVm<ChemistryWaterExperiment, DryResidueWaterCalc>
    {
        private const WaterProbeParams Param = WaterProbeParams.AACaCl;
        private readonly Action<WaterProbeParams> _resultChanged;

        public DryResidueWaterCalcVm(Func<ChemistryWaterExperiment> getExp, Action<IExpUndoProps> modifyProbeVm,
            Action<WaterProbeParams> resultChanged, IExpChanged expChanged)
            : base(getExp, modifyProbeVm, () => getExp().DryResidue)
        {
            _resultChanged = resultChanged;
            // The ?. gives a null result when the experiment has no DryResidue calc.
            Result = new WaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyProbeVm,
                () => GetExp().DryResidue?.Result, expChanged, WaterProbeParams.AACaCl, resultChanged);
        }

        /// <summary>
        /// The base handling runs before the AACaCl callback.
        /// </summary>
        protected override void ModifyExpResults()
        {
            base.ModifyExpResults();
            _resultChanged.Invoke(Param);
        }
    }
}
