/*
 * Specializes the generic SO4 calculation view model for soil experiments by binding it to the
 * experiment's So42 calculation. The constructor wires a result property and a SoilInputsVm to
 * that same data. UpdateBindings and ModifyExpResults each run the base behaviour first. They then
 * refresh the input bindings or report So4 through the resultChanged callback.
 */
using Geolog.ViewModels.BaseCode;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Soil;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization;
using System;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Soil
{
    /// <summary>
    /// ViewModel для вычислений иона SO4 в почве
    /// </summary>
    public sealed class So42SoilCalcVm : So42CalcVm<ChemistrySoilExperiment, So42SoilCalc>
    {
        /// <summary>
        /// Identifies the soil parameter for the result property.
        /// </summary>
        private const global::Common.Data.SoilProbeParams Param = global::Common.Data.SoilProbeParams.So4;

        private readonly Action<global::Common.Data.SoilProbeParams> _resultChanged;

        /// <summary>
        /// конструктор
        /// </summary>
        public So42SoilCalcVm(Func<ChemistrySoilExperiment> getExp, Action<IExpUndoProps> modifyProbeVm, 
            Action<global::Common.Data.SoilProbeParams> resultChanged, IExpChanged expChanged) : base(
                getExp, modifyProbeVm, () => getExp().So42)
        {
            _resultChanged = resultChanged;
            // Reads So42.Result through the base's GetExp. The result property is tagged with
            // Param and given the resultChanged callback.
            Result = new ChemSoilExpResVmProp<ChemistrySoilExperiment>(getExp, modifyProbeVm,
                () => GetExp().So42?.Result, expChanged, Param, resultChanged); 
            // Input edits are routed through ModifyExp, and this instance serves as the undo
            // parent. The inputs delegate yields null when there is no experiment.
            CommonData = new SoilInputsVm(() => GetExp()?.So42, ModifyExp, this);
        }

        public SoilInputsVm CommonData { get; private set; }

        /// <summary>
        /// Обновление свойств в биндингах при изменениях.
        /// </summary>
        public override void UpdateBindings()
        {
            base.UpdateBindings();
            CommonData.UpdateBindings();
        }

        /// <summary>
        /// Вызов при изменении данных, которые могут повлиять на результат вычислений.
        /// </summary>
        protected override void ModifyExpResults()
        {
            base.ModifyExpResults();
            // Runs after the base so listeners learn about So4 only once the base handling is
            // done.
            _resultChanged(global::Common.Data.SoilProbeParams.So4);
        }
    }
}
