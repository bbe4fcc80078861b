using System;
using CommonModel;
using GalaSoft.MvvmLight;
using Geolog.ViewModels.BaseCode;
using Sybedor.Experiments.Chemistry.Calcs;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm
{
    /// <summary>
    /// Base of the view models of one determination of a chemistry experiment: its inputs are
    /// the calculation's, and each change of them recalculates it and edits the experiment.
    /// </summary>
    public abstract class ChemCalcVm<TExp, TCalc> : ViewModelBase, IUpdateBindings, IExpUndoProps
        where TExp : SyncObject
        where TCalc : BaseCalc
    {
        protected readonly Func<TExp> GetExp;
        protected readonly Func<TCalc> GetCalc;
        private readonly Action<IExpUndoProps> _modifyProbeVm;

        protected ChemCalcVm(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm, Func<TCalc> getCalc)
        {
            GetExp = getExp;
            _modifyProbeVm = modifyProbeVm;
            GetCalc = () => GetExp() == null ? null : getCalc();
        }

        /// <summary>
        /// The volume of the probe taken for the determination.
        /// </summary>
        public double? ProbeVol
        {
            get { return GetCalc()?.ProbeVol; }
            set
            {
                var calc = GetCalc();
                if (calc == null || Equals(calc.ProbeVol, value))
                    return;
                CopyObjStateBeforeEdit();
                calc.ProbeVol = value;
                ModifyExp(nameof(ProbeVol));
            }
        }

        /// <summary>
        /// Whether the probe volume may be typed in.
        /// </summary>
        public virtual bool IsEnabledProbeVol => true;

        public void RecalcResults()
        {
            GetCalc()?.CalcResults();
        }

        /// <summary>
        /// An input has changed: the calculation is done again and the experiment is edited.
        /// </summary>
        protected void ModifyExp(string propertyName)
        {
            RaisePropertyChanged(propertyName);
            ModifyExp();
        }

        protected void ModifyExp()
        {
            var exp = GetExp();
            if (exp == null)
                return;
            RecalcResults();
            ModifyExpResults();
            exp.Modify();
            _modifyProbeVm(this);
        }

        /// <summary>
        /// Shows the results after a recalculation.
        /// </summary>
        protected virtual void ModifyExpResults()
        {
        }

        public virtual void UpdateBindings()
        {
            RaisePropertyChanged(nameof(ProbeVol));
        }

        #region IExpUndoProps

        public string ExpDataString => GetExp()?.DataString;
        public string Type => typeof(TExp).ToString();
        public Guid Guid => GetExp()?.Guid ?? Guid.Empty;
        public Guid ProbeGuid => GetExp()?.ParentGuid ?? Guid.Empty;
        public UserInfo UserInfo => GetExp()?.UserInfo;
        public SyncObjectState? ObjectState => GetExp()?.State;
        public string OldExpDataString { get; set; }
        public UserInfo OldUserInfo { get; set; }
        public SyncObjectState? OldObjectState { get; set; }

        public ExpUndoProps CloneExpUndoProps()
        {
            return this.CloneExpUndoProperties();
        }

        public void CopyObjStateBeforeEdit()
        {
            this.CopyObjStateBeforeEditing();
        }

        #endregion
    }
}
