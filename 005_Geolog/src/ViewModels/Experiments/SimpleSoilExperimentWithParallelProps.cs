/*
 * Adds a list of parallel determinations to a one-value soil experiment view model. It provides
 * navigation and add/delete commands over the collection view and keeps the parallels and the
 * calculated result in step with the experiment object. ParallelCollection stays null until a
 * derived constructor assigns it, so the command guards and RefreshParallels check it first.
 * UpdateBindings reloads the parallels, recomputes the result, and only then raises the base
 * notifications.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using CommonModel;
using Common.Data;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments;

namespace Geolog.ViewModels.Experiments
{
    /// <summary>
    /// A one-value soil experiment whose result is the average of its parallel determinations;
    /// the derived class sets <see cref="ParallelCollection"/> and hooks
    /// <see cref="OnParallelChanged"/> to it.
    /// </summary>
    public class SimpleSoilExperimentWithParallelProps<TParallel, TParallelVM, TExperiment>
        : SimpleSoilExperimentProps<TExperiment>, IExperimentWithParallelsVM
        where TParallel : IParallel, new()
        where TParallelVM : ViewModelBase, IBaseParallelViewModel<TParallel>
        where TExperiment : SyncObject, ISimpleExperimentResult, IParallelList<TParallel>, new()
    {
        public SimpleSoilExperimentWithParallelProps(Func<TExperiment> getFunc, Action<TExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param,
            Action<SoilProbeParams> resultChanged)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        {
            // Enabled while the current item is not the last one. For example, with 3 parallels
            // the positions run 0 to 2, so Next is allowed at 0 and 1 and disabled at 2.
            NextParallel = new RelayCommand(() => CollectionView.MoveCurrentToNext(),
                () => CollectionView != null && CollectionView.CurrentPosition < ParallelCollection.DataCollection.Count - 1);
            // Disabled at position 0, and also at -1 when no item is current.
            PreviousParallel = new RelayCommand(() => CollectionView.MoveCurrentToPrevious(),
                () => CollectionView != null && CollectionView.CurrentPosition > 0);
            InsertItemCmd = new RelayCommand(AddParallel_Execute, () => IsExist && ParallelCollection != null);
            DeleteItemCmd = new RelayCommand(DeleteParallel_Execute,
                () => IsExist && ParallelCollection != null && CollectionView.CurrentItem != null);
        }

        public BaseParallelCollectionViewModel<TParallel, TParallelVM> ParallelCollection { get; protected set; }

        public ICollectionView CollectionView => ParallelCollection?.CollectionView;

        public RelayCommand NextParallel { get; }

        public RelayCommand PreviousParallel { get; }

        public ICommand InsertItemCmd { get; }

        public ICommand DeleteItemCmd { get; }

        protected virtual void AddParallel_Execute()
        {
            // The state is copied before AddParallel, so the saved state is the one without the
            // new parallel. The new parallel then computes its own result before the experiment is
            // marked modified.
            CopyObjStateBeforeEdit();
            var newItem = ParallelCollection.AddParallel();
            newItem.UpdateGeneralResult();
            ModifyExperiment();
        }

        private void DeleteParallel_Execute()
        {
            ParallelCollection.DeleteParallel();
            ModifyExperiment();
        }

        /// <summary>
        /// A parallel's value has changed: the experiment is edited.
        /// </summary>
        protected void OnParallelChanged()
        {
            ModifyExperiment();
        }

        protected override void OnAddExperiment()
        {
            // Parallels are reloaded first, so the base notifications raised for the new
            // experiment find the current list.
            RefreshParallels();
            base.OnAddExperiment();
        }

        public override void UpdateBindings()
        {
            // The order matters: the view first gets the experiment's parallels, the calculated
            // result is recomputed from them, and only then does the base raise every property.
            // This way bindings read the fresh values.
            RefreshParallels();
            UpdateResult();
            base.UpdateBindings();
        }

        /// <summary>
        /// A calculated result is the average of the parallels.
        /// </summary>
        protected virtual void UpdateResult()
        {
            var exp = GetFunc();
            // A manual result is left as typed. The cast reaches the experiment's list through
            // IParallelList<TParallel>.
            if (exp != null && !IsManual)
                Result = ParallelsHelper.Average(((IParallelList<TParallel>)exp).ParallelCollection);
        }

        private void RefreshParallels()
        {
            if (ParallelCollection == null)
                return;
            var exp = GetFunc();
            // With no experiment, the list is emptied rather than left showing the previous
            // experiment's parallels.
            if (exp == null)
                ParallelCollection.ClearAll();
            else
                ParallelCollection.RefreshParallel(((IParallelList<TParallel>)exp).ParallelCollection);
        }
    }
}
