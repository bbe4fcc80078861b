/*
 * Soil-experiment view model for the Cl calc. It builds one result property and a soil-inputs
 * block over the experiment's Cl calc, both looked up through GetExp() on demand. After the base
 * refreshes the results, the owner is told that the Cl parameter changed.
 */
using System;
using Common.Data;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Soil;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Soil
{
    public sealed class ClSoilCalcVm : ClCalcVm<ChemistrySoilExperiment, ClSoilCalc>
    {
        #region Константы

        /// <summary>
        /// The same constant tags the result property and the ModifyExpResults notification, so
        /// both always name one parameter.
        /// </summary>
        private const SoilProbeParams Param = SoilProbeParams.Cl;

        #endregion

        #region Поля

        private readonly Action<SoilProbeParams> _resultChanged;

        #endregion

        #region Конструкторы

        public ClSoilCalcVm(Func<ChemistrySoilExperiment> getExp, Action<IExpUndoProps> modifyProbeVm,
            Action<SoilProbeParams> resultChanged, IExpChanged expChanged) : base(getExp, modifyProbeVm, () => getExp().Cl)
        {
            _resultChanged = resultChanged;
            Result = new ChemSoilExpResVmProp<ChemistrySoilExperiment>(getExp, modifyProbeVm,
                    () => !ReferenceEquals(GetExp().Cl, null) ? GetExp().Cl.Result : null, expChanged, Param, resultChanged);
            // Input edits go through ModifyExp, which leads to ModifyExpResults and the Cl
            // notification.
            CommonData = new SoilInputsVm(() => GetExp()?.Cl, ModifyExp, this);
        }

        #endregion

        #region Свойства

        public SoilInputsVm CommonData { get; private set; }

        #endregion

        #region Методы

        public override void UpdateBindings()
        {
            base.UpdateBindings();
            CommonData.UpdateBindings();
        }

        protected override void ModifyExpResults()
        {
            // The base refresh runs before the owner callback, so the owner sees updated result
            // bindings.
            base.ModifyExpResults();
            _resultChanged(Param);
        }

        #endregion
    }
}
