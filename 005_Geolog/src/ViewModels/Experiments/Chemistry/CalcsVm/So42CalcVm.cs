/*
 * Exposes an So42 calc's tigel-with-sediment mass and its tigel tare data to the view, alongside
 * the single result from the base. Every mass edit snapshots the object for undo, writes to the
 * calc and then reports through ModifyExp. The tare data is wired to the same GetCalc and
 * ModifyExp, so tare edits reach the same calc and follow the same modify path. UpdateBindings
 * refreshes the base first, then the mass, then the tare data.
 */
using System;
using Common.Utils;
using Geolog.ViewModels.LabDevices.Tigel;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry.Calcs;
using Sybedor.LabDevices.Tigel;
using Geolog.Helpers;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm
{
    public class So42CalcVm<TExp, TCalc> : SingleResultCalcVm<TExp, TCalc, ChemExpResVmProp<TExp>>
        where TExp : CommonModel.SyncObject, IBaseExpProps, new() where TCalc : So42BaseCalc
    {
        #region Константы-имена свойств класса

        /// <summary>
        /// The name is taken from a lambda over the property rather than a literal string, and it
        /// feeds both the setter's ModifyExp call and UpdateBindings.
        /// </summary>
        private static class PropertyNames
        {
            public static string TigelWeightWithSediment { get; private set; } = CommonHelpers.GetTypePropertyName((So42CalcVm<TExp, TCalc> i) => i.TigelWeightWithSediment);
        }

        #endregion

        #region Конструкторы

        /// <summary>
        /// Result is not set here; subclasses must assign it before UpdateBindings or
        /// ModifyExpResults reach it.
        /// </summary>
        protected So42CalcVm(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm, Func<TCalc> getCalc) : base(getExp, modifyProbeVm, getCalc)
        {
            // ReSharper disable once VirtualMemberCallInConstructor
            TareData = new TareDataVm<TigelViewModel, TigelTare, TigelTare.TigelData, TCalc>(GetCalc, ModifyExp, this);
        }

        #endregion

        #region Свойства

        public TareDataVm<TigelViewModel, TigelTare, TigelTare.TigelData, TCalc> TareData { get; private set; }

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
                var calc = GetCalc();
                // Returns without effect when there is no calc or MathUtils.Equals reports the
                // value unchanged. In that case no undo snapshot is taken and no change is raised.
                if (ReferenceEquals(calc, null) || MathUtils.Equals(calc.TigelWeightWithSediment, value)) return;
                // The snapshot must come before the write so the undo state holds the old mass.
                CopyObjStateBeforeEdit();
                calc.TigelWeightWithSediment = value;
                ModifyExp(PropertyNames.TigelWeightWithSediment);
            }
        }

        public override void UpdateBindings()
        {
            base.UpdateBindings();
            // The mass is raised explicitly because the base refresh only knows its own members.
            RaisePropertyChanged(PropertyNames.TigelWeightWithSediment);
            TareData.UpdateBindings();
        }

        /// <inheritdoc />
        public override ChemExpResVmProp<TExp> Result { get; protected set; }

        #endregion
    }
}
