/*
 * Stand-alone view model for a soil experiment's gypsum calc, built on MvvmLight's ViewModelBase
 * rather than the calc view-model bases used by the other soil calcs. It recalculates results
 * itself. Every edit of the tigel-with-sediment mass or of the tare data ends in
 * RecalcAndModifyExp, which runs CalcResults on the calc, raises Result, marks the experiment
 * modified and passes the parent to the probe-modify callback. The parent ChemSoilExpVm supplies
 * the undo snapshot, the change source for the result property and the argument for that callback.
 */
using System;
using System.Linq.Expressions;
using Common.Data;
using Common.Utils;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.LabDevices.Tigel;
using GalaSoft.MvvmLight;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Soil;
using Sybedor.LabDevices.Tigel;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Soil
{
    public sealed class GypsumCalcVm : ViewModelBase, IUpdateBindings
    {
        #region Константы-имена свойств класса

        private static class PropertyNames
        {
            public static readonly string TigelWeightWithSediment = CommonHelpers.GetTypePropertyName((GypsumCalcVm i) => i.TigelWeightWithSediment);
            public static readonly string Result = CommonHelpers.GetTypePropertyName((GypsumCalcVm i) => i.Result);
        }

        #endregion

        #region Константы

        private const SoilProbeParams Param = SoilProbeParams.Gypsum;

        #endregion

        #region Поля

        private readonly Func<ChemistrySoilExperiment> _getExp;
        private readonly Action<IExpUndoProps> _modifyProbeVm;

        #endregion

        #region Свойства

        /// <summary>
        /// Also serves as the IExpUndoProps handed to _modifyProbeVm on every edit.
        /// </summary>
        private ChemSoilExpVm Parent { get; set; }

        #endregion

        #region Конструкторы

        public GypsumCalcVm(Func<ChemistrySoilExperiment> getExp, Action<IExpUndoProps> modifyProbeVm, Action<SoilProbeParams> resultChanged, ChemSoilExpVm parent)
        {
            Parent = parent;
            _getExp = getExp;
            _modifyProbeVm = modifyProbeVm;
            // Result calls getExp() on each access and yields null while the experiment has no
            // gypsum calc.
            Result = new SoilExpResVmProp<ChemistrySoilExperiment>(getExp, modifyProbeVm, () => !ReferenceEquals(getExp().Gypsum, null) ? getExp().Gypsum.Result : null, parent, Param, resultChanged, false);
            // ReSharper disable once VirtualMemberCallInConstructor
            TareData = new TareDataVm<TigelViewModel, TigelTare, TigelTare.TigelData, GypsumCalc>(GetCalc, RecalcAndModifyExp, parent);
            // Brings the calc's results in line with its stored inputs before first display,
            // without marking the experiment modified.
            RecalcResult();
        }

        #endregion

        #region Свойства

        public TareDataVm<TigelViewModel, TigelTare, TigelTare.TigelData, GypsumCalc> TareData { get; private set; }

        /// <summary>
        /// m1, г: масса тигля с осадком
        /// </summary>
        public double? TigelWeightWithSediment
        {
            get
            {
                var calc = GetCalc();
                return !ReferenceEquals(calc, null) ? calc.TigelWeightWithSediment : null;
            }
            set
            {
                // Unlike So42CalcVm, the snapshot is taken before the null and equality checks, so
                // it happens even when the set turns out to be a no-op.
                Parent.CopyObjStateBeforeEdit();
                var calc = GetCalc();
                if (ReferenceEquals(calc, null) || MathUtils.Equals(calc.TigelWeightWithSediment, value)) return;
                calc.TigelWeightWithSediment = value;
                ModifyExp(PropertyNames.TigelWeightWithSediment);
            }
        }

        public IExpBaseResVmProps Result { get; private set; }

        #endregion

        #region Методы

        /// <summary>
        /// Raises the edited property, then recalculates and reports the change.
        /// </summary>
        private void ModifyExp(string propName)
        {
            RaisePropertyChanged(propName);
            RecalcAndModifyExp();
        }

        /// <summary>
        /// Results are recomputed before Result is raised so bindings read fresh values. Only after
        /// that is the experiment marked modified and the parent handed on.
        /// </summary>
        private void RecalcAndModifyExp()
        {
            RecalcResult();
            RaisePropertyChanged(PropertyNames.Result);
            _getExp().Modify();
            _modifyProbeVm(Parent);
        }

        private GypsumCalc GetCalc()
        {
            // Both the delegate and the experiment are null-checked, so a missing gypsum calc
            // yields null and RecalcResult does nothing.
            return _getExp?.Invoke()?.Gypsum;
        }

        /// <summary>
        /// Recomputes results without raising notifications or marking the experiment modified.
        /// </summary>
        public void RecalcResult()
        {
            var calc = GetCalc();
            calc?.CalcResults();
        }

        public void UpdateBindings()
        {
            TareData.UpdateBindings();
            RaisePropertyChanged(PropertyNames.TigelWeightWithSediment);
            Result.UpdateBindings();
        }

        #endregion
    }
}
