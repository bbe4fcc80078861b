/*
 * Presents one experiment of type T to the UI without holding it: every read goes through GetFunc
 * and every replacement or removal through the setter delegate, so the properties always reflect
 * whatever object the owner currently stores. User edits call CopyObjStateBeforeEdit before
 * changing anything. ModifyExperiment then marks the object Modified and passes this view model to
 * the modify callback. Undo and redo come back through EditExp, RestoreExp and DeleteExp, which
 * apply stored state and call the same callback with null. The IsManualChanged, ExperimentAdded
 * and ExperimentDeleted events let other views follow the experiment's lifecycle.
 */
using System;
using System.Linq.Expressions;
using CommonModel;
using Sybedor.Experiments;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.Views.Experiments;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.ViewModels.Experiments
{
    /// <summary>
    /// T must be a SyncObject with a parameterless constructor, because RestoreExp may have to
    /// create a fresh instance.
    /// </summary>
    public class BaseExperimentProps<T> :  BaseValidationVM,
         IBaseExpVmProps, IExpUndoProps, IExpUndoRedoFuncs, IExpChanged
        where T: SyncObject, IBaseExpProps, new()
    {
        private Action<T> _setFunc;
        public Func<T> GetFunc;
        private Action<Guid, Type> _restoreExpFunc;

        protected readonly Action<IExpUndoProps> ModifyExpVmFunc;


        /// <summary>
        /// Returns null when the owner currently stores no experiment.
        /// </summary>
        public string ExpDataString
        {
            get
            {
                var exp = GetFunc.Invoke();
                return exp == null ? null : exp.DataString;
            }
        }
        public string Type => typeof(T).ToString();
        /// <summary>
        /// Guid.Empty stands for "no experiment", here and in ProbeGuid.
        /// </summary>
        public Guid Guid
        {
            get
            {
                var exp = GetFunc.Invoke();
                return exp == null ? Guid.Empty : exp.Guid;
            }
        }
        public Guid ProbeGuid
        {
            get
            {
                var exp = GetFunc.Invoke();
                return exp == null ? Guid.Empty : exp.ParentGuid;
            }
        }

        /// <summary>
        /// Removal driven by undo/redo: it clears the stored experiment like OnDeleteExperiment,
        /// but passes null to the callback instead of a cloned undo record.
        /// </summary>
        public void DeleteExp()
        {
            _setFunc.Invoke(null);
            UpdateBindings();
            ExperimentDeleted?.Invoke();
            ModifyExpVmFunc.Invoke(null);
        }
        public virtual ExpUndoProps CloneExpUndoProps()
        {
            return this.CloneExpUndoProperties();
        }

        public virtual void CopyObjStateBeforeEdit()
        {
            this.CopyObjStateBeforeEditing();
        }

        /// <summary>
        /// Replays an undo record onto the existing experiment; returns false when there is none or
        /// when the record carries no state.
        /// </summary>
        public virtual bool EditExp(ExpUndoProps undoInfo)
        {
            var exp = GetFunc.Invoke();
            if (exp == null) return false;

            if (undoInfo.ObjectState.HasValue)
            {
                exp.ChangeStateAndUserInfo(undoInfo.ObjectState.Value, undoInfo.UserInfo);
                exp.DataString = undoInfo.ExpDataString;
                UpdateBindings();
                ModifyExpVmFunc.Invoke(null);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Recreates or overwrites the experiment from an undo record. An existing object is
        /// reused; otherwise a new T is built and given the recorded Guid and parent Guid.
        /// </summary>
        public virtual bool RestoreExp(ExpUndoProps undoInfo)
        {
            if (undoInfo.ObjectState.HasValue)
            {
                var exp = GetFunc.Invoke();
                if (exp == null) exp = new T();

                exp.Guid = undoInfo.Guid;
                exp.ParentGuid = undoInfo.ProbeGuid;
                exp.DataString = undoInfo.ExpDataString;
                // The Deleted flag is stripped so the restored object is live again; for example,
                // Deleted combined with Modified becomes Modified alone.
                var state = undoInfo.ObjectState ?? 0;
                state = state.RemoveFlag(SyncObjectState.Deleted);
                exp.ChangeStateAndUserInfo(state, undoInfo.UserInfo);

                // Stored first, so the restore callback receives the Guid and runtime type of the
                // object that is now current.
                _setFunc.Invoke(exp);
                _restoreExpFunc.Invoke(exp.Guid, exp.GetType());

                UpdateBindings();
                ModifyExpVmFunc.Invoke 
                    (null);
                return true;
            }

            return false;
        }

        public UserInfo UserInfo
        {
            get
            {
                var exp = GetFunc.Invoke();
                return exp == null ? null : exp.UserInfo;
            }
        }
        /// <summary>
        /// Null when there is no experiment, which EditExp and RestoreExp treat as "nothing to
        /// apply".
        /// </summary>
        public SyncObjectState? ObjectState
        {
            get
            {
                var exp = GetFunc.Invoke();
                return exp == null ? (SyncObjectState?)null : exp.State;
            }
            set { }
        }
        public string OldExpDataString { get; set; }
        public UserInfo OldUserInfo { get; set; }
        public SyncObjectState? OldObjectState { get; set; }
        
        protected BaseExperimentProps(Func<T>getFunc, 
            Action<T> setFunc,
            Action<Guid, Type> restoreExpFunc,
            Action<IExpUndoProps> modifyExpVmFunc)
        {
            GetFunc = getFunc;
            _setFunc = setFunc;
            _restoreExpFunc = restoreExpFunc;

            ModifyExpVmFunc = modifyExpVmFunc;
        }

        /// <summary>
        /// False when no experiment exists; otherwise it follows the object's added-or-modified
        /// status.
        /// </summary>
        public override bool IsModified
        {
            get
            {
                var exp = GetFunc.Invoke();
                return exp != null && exp.IsAddedOrModified;
            }
        }

        public virtual bool IsWaterExperiment => false;

        public Type ExperimenType => typeof(T);

        /// <summary>
        /// Casts the stored object to IManualInput, so the experiment type must implement it or the
        /// cast throws. Setting the value also records a modification.
        /// </summary>
        public bool IsManual
        {
            get
            {
                var exp = GetFunc.Invoke();
                return exp != null && ((IManualInput)exp).ManualInput;
            }
            set
            {
                SetIsManual(value);
                ModifyExperiment();
            }
        }
        public bool IsNotManual => !IsManual;

        public DateTime? Date
        {
            get
            {
                var exp = GetFunc.Invoke();
                // No experiment, no date.
                return exp?.ExecutionDate;
            }
            // Unchanged values return early. The state is snapshotted before the new date is
            // written, so an undo record can capture the old value.
            set
            {
                var exp = GetFunc.Invoke();
                if (exp.ExecutionDate == value) return;
                CopyObjStateBeforeEdit();
                exp.ExecutionDate = value;
                RaisePropertyChanged(() => Date);
                ModifyExperiment();
            }
        }

        public bool IsExist => GetFunc.Invoke() != null;
        public bool IsNotExist => !IsExist;

        /// <summary>
        /// Opens the info dialog through the messenger; the view model reads the experiment through
        /// the same GetFunc, and a confirmed dialog writes its date back through Date.
        /// </summary>
        public void ShowExperimentInfo(object invocator)
        {
            var message =
                new ModalDialogMessage<BaseInformationOfExperiment>
                (new InformationOfExperimentViewModel<T>(GetFunc), InfoExperimentDialogCallback, invocator);

            Messenger.Default.Send(message);
        }
        /// <summary>
        /// Nothing happens if the user declines the confirmation question.
        /// </summary>
        public void RemoveExperiment()
        {
            if (!MsgSender.Question(Resources.DeleteExperimentQuestion)) return;

            OnDeleteExperiment();
        }
        public void AddExperiment() => OnAddExperiment();

        /// <summary>
        /// Editing a table value when no experiment exists creates one already flagged as manual
        /// input; otherwise it just flips the existing one to manual. Unlike OnAddExperiment, this
        /// path does not call the modify callback.
        /// </summary>
        public void TableValueChanged()
        {
            if (!IsExist)
            {
                AddNewExperiment(true);
                return;
            }
            SetIsManual(true);
        }
        
        private void InfoExperimentDialogCallback(bool confirmed, BaseInformationOfExperiment dialogVm)
        {
            if (!confirmed)
                return;
            Date = dialogVm.DateOfAddExperiment;
            RaisePropertyChanged(() => Date);
        }

        /// <summary>
        /// Hook for subclasses, called after the new object is stored, so GetFunc already returns
        /// it.
        /// </summary>
        protected virtual void InitializeExperiment(T experiment){}

        private void AddNewExperiment(bool isManualInput)
        {
            // Storing before initializing and raising ExperimentAdded means handlers and the hook
            // see the new experiment as current.
            var experiment = ExperimentsCreator.CreateExperiment<T>(isManualInput);
            _setFunc.Invoke(experiment);
            InitializeExperiment(experiment);
            ExperimentAdded?.Invoke();
            UpdateBindings();
        }

        /// <summary>
        /// No-op without an experiment or when the flag already has the requested value; the state
        /// snapshot comes before the flag changes.
        /// </summary>
        private void SetIsManual(bool value)
        {
            var exp = GetFunc.Invoke();
            if (exp == null || ((IManualInput)exp).ManualInput == value) return;
            CopyObjStateBeforeEdit();
            ((IManualInput)exp).ManualInput = value;
            IsManualChanged?.Invoke();
            OnIsManualChanged();
            UpdateBindings();
        }
        protected virtual void OnIsManualChanged(){}
        protected virtual void OnAddExperiment()
        {
            AddNewExperiment(false);
            ModifyExpVmFunc.Invoke(this);
        }

        /// <summary>
        /// The snapshot and the clone are taken before the experiment is cleared, so the undo
        /// record holds its last data; the clone's state is then forced to Deleted.
        /// </summary>
        protected virtual void OnDeleteExperiment()
        {
            CopyObjStateBeforeEdit();
            var clonedExpInfo = CloneExpUndoProps();
            clonedExpInfo.ObjectState = SyncObjectState.Deleted;
            _setFunc.Invoke(null);
            UpdateBindings();
            ExperimentDeleted?.Invoke();
            ModifyExpVmFunc.Invoke(clonedExpInfo);
        }
        /// <summary>
        /// Without an experiment nothing is marked, and the callback is not called.
        /// </summary>
        protected void ModifyExperiment()
        {
            var exp = GetFunc.Invoke();
            
            if(exp != null)
            {
                exp.Modify(SyncObjectState.Modified);
                ModifyExpVmFunc.Invoke(this);
            }
        }

        public event Action IsManualChanged;
        public event Action ExperimentAdded;
        public event Action ExperimentDeleted;
    }
}
