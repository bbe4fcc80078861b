/*
 * Soil-experiment view model for the dry residue calc. It builds a result property and a
 * soil-inputs block over the experiment's DryResidue calc, reading it through GetExp() each time
 * and giving null when there is no calc. After the base refreshes results, the owner is notified
 * for the DryResidue parameter.
 */
using System;
using Common.Data;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Soil;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Soil
{
    public sealed class DryResidueSoilCalcVm : DryResidueCalcVm<ChemistrySoilExperiment, DryResidueSoilCalc>
    {
        #region Константы

        /// <summary>
        /// Inside this class Param means this constant; the new modifier keeps it separate from an
        /// inherited member of the same name.
        /// </summary>
        private new const SoilProbeParams Param = SoilProbeParams.DryResidue;

        #endregion

        #region Поля

        private readonly Action<SoilProbeParams> _resultChanged;

        #endregion

        #region Конструкторы

        public DryResidueSoilCalcVm(Func<ChemistrySoilExperiment> getExp, Action<IExpUndoProps> modifyProbeVm,
            Action<SoilProbeParams> resultChanged, IExpChanged expChanged) : base(getExp, modifyProbeVm, () => getExp().DryResidue)
        {
            _resultChanged = resultChanged;
            // Unlike the Cl and Ca2Mg2 view models, this uses SoilExpResVmProp with a trailing
            // false argument.
            Result = new SoilExpResVmProp<ChemistrySoilExperiment>(getExp, modifyProbeVm,
                    () => !ReferenceEquals(GetExp().DryResidue, null) ? GetExp().DryResidue.Result : null, expChanged, Param, resultChanged, false);
            CommonData = new SoilInputsVm(() => GetExp()?.DryResidue, ModifyExp, this);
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
            // The base refresh runs first, and then the owner is told the dry residue result
            // changed.
            base.ModifyExpResults();
            _resultChanged(Param);
        }

        #endregion
    }
}
