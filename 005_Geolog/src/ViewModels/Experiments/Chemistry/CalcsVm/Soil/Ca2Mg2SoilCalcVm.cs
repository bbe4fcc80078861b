/*
 * Soil-experiment view model for the combined Ca2Mg2 calc. It wires one result property per
 * parameter, Ca2 and Mg2, plus a shared soil-inputs block onto the experiment's Ca2Mg2 calc. Both
 * results read the calc through GetExp() on every access and give null when there is no calc. When
 * results change, the base refresh runs first, and then the owner is notified for Ca2 and for Mg2
 * through the stored callback.
 */
using System;
using Common.Data;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Soil;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Soil
{
    public sealed class Ca2Mg2SoilCalcVm : Ca2Mg2CalcVm<ChemistrySoilExperiment, Ca2Mg2SoilCalc>
    {
        #region Поля

        /// <summary>
        /// Kept for ModifyExpResults; the result properties also receive the same callback in their
        /// constructors.
        /// </summary>
        private readonly Action<SoilProbeParams> _resultChanged;

        #endregion

        #region Конструкторы

        public Ca2Mg2SoilCalcVm(Func<ChemistrySoilExperiment> getExp, Action<IExpUndoProps> modifyProbeVm,
            Action<SoilProbeParams> resultChanged, IExpChanged expChanged) : base(getExp, modifyProbeVm, () => getExp().Ca2Mg2)
        {
            _resultChanged = resultChanged;
            Ca2 = new ChemSoilExpResVmProp<ChemistrySoilExperiment>(getExp, modifyProbeVm,
                    () => !ReferenceEquals(GetExp().Ca2Mg2, null) ? GetExp().Ca2Mg2.Ca2Result : null, expChanged, SoilProbeParams.Ca2, resultChanged);
            Mg2 = new ChemSoilExpResVmProp<ChemistrySoilExperiment>(getExp, modifyProbeVm,
                    () => !ReferenceEquals(GetExp().Ca2Mg2, null) ? GetExp().Ca2Mg2.Mg2Result : null, expChanged, SoilProbeParams.Mg2, resultChanged);
            // CommonData is given ModifyExp, so edits to the shared inputs follow this calc's
            // modify path and end in ModifyExpResults.
            CommonData = new SoilInputsVm(() => GetExp()?.Ca2Mg2, ModifyExp, this);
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
            base.ModifyExpResults();
            // Both parameters are reported because one calc produces both results, so any input
            // change can move either of them.
            _resultChanged(SoilProbeParams.Ca2);
            _resultChanged(SoilProbeParams.Mg2);
        }

        #endregion
    }
}
