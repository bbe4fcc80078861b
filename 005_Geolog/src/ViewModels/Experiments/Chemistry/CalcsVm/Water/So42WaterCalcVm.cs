/*
 * View model for the sulfate calculation of a water chemistry experiment. It reuses the shared
 * So42CalcVm behaviour, adds a water-specific result property, and reports changes to the owner
 * under the So42 parameter.
 */
namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    using System;
    using global::Common.Data;
    using Sybedor.Experiments;
    using Sybedor.Experiments.Chemistry;
    using Sybedor.Experiments.Chemistry.Calcs;
    using Sybedor.Experiments.Chemistry.Calcs.Water;

    public sealed class So42WaterCalcVm : So42CalcVm<ChemistryWaterExperiment, So42WaterCalc>
    {
        private const WaterProbeParams Param = WaterProbeParams.So42;

        private readonly Action<WaterProbeParams> _resultChanged;
        public So42WaterCalcVm(Func<ChemistryWaterExperiment> getExp, Action<IExpUndoProps> modifyProbeVm, Action<WaterProbeParams> resultChanged, IExpChanged expChanged)
            : base(getExp, modifyProbeVm, () => getExp().So42)
        {
            _resultChanged = resultChanged;
            // Reading So42?.Result means a missing So42 calculation gives a null result instead of
            // throwing.
            Result = new ChemWaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyProbeVm, () => GetExp().So42?.Result, expChanged, Param, resultChanged);
        }

        /// <summary>
        /// After the base behaviour runs, the owner is told that the So42 parameter changed.
        /// </summary>
        protected override void ModifyExpResults()
        {
            base.ModifyExpResults();
            _resultChanged(Param);
        }
    }
}
