/*
 * Provides a base view model for frozen-soil experiments whose parallels need the owning
 * experiment's method type (direct or inverse) to compute. Each parallel's Experiment delegate is
 * pointed back at the experiment when a row is added, when an experiment is created, and when
 * bindings are refreshed. Changing Method takes a snapshot, writes to the experiment, recomputes
 * the averaged Result unless manual mode is on, and raises notifications. ParallelCollection is
 * assigned by derived classes, as the Pfa view model does in its constructor.
 */
using System;
using System.Collections.Generic;
using CommonModel;
using GalaSoft.MvvmLight;
using Geolog.Helpers;
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments;
using Sybedor.Experiments.Physical.Pp;
using JetBrains.Annotations;
using Tuple = System.Tuple;

namespace Geolog.ViewModels.Experiments.PhysicalFrozenExperiment.Pfa
{
    public abstract class PExperimentWithParallelPropsBase<TParallel, TParallelVM, TExperiment>
        : SimpleSoilExperimentWithParallelProps<TParallel, TParallelVM, TExperiment>
        where TParallel : class, IParallel, Sybedor.Experiments.PhysicalFrozen.IPExperimentGetter<TExperiment>, new()
        where TParallelVM : ViewModelBase, IBaseParallelViewModel<TParallel>
        where TExperiment : SyncObject, ISimpleExperimentResult, IParallelList<TParallel>,
            Sybedor.Experiments.Physical.IPMethodType, new()
    {
        protected PExperimentWithParallelPropsBase(Func<TExperiment> getFunc, Action<TExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, global::Common.Data.SoilProbeParams param,
            Action<global::Common.Data.SoilProbeParams> resultChanged)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        { }

        /// <summary>
        /// Maps a method type to its display label; any other value, such as None, yields an empty
        /// string.
        /// </summary>
        private static string GetTypeName(PMethodType type)
        {
            switch (type)
            {
                case PMethodType.Direct:
                    return "Прямой метод";
                case PMethodType.Inverse:
                    return "Обратный метод";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Built on the first read of Methods and then reused for the instance's lifetime.
        /// </summary>
        private Tuple<string, PMethodType>[] _methodTypeList;

        /// <summary>
        /// Offers Direct and then Inverse, each paired with its label; None is not offered as a
        /// choice.
        /// </summary>
        public IEnumerable<Tuple<string, PMethodType>> Methods =>
            _methodTypeList ?? (_methodTypeList = new[]
            {
                Tuple.Create(GetTypeName(PMethodType.Direct), PMethodType.Direct),
                Tuple.Create(GetTypeName(PMethodType.Inverse), PMethodType.Inverse)
            });

        public PMethodType Method
        {
            get
            {
                // With no experiment yet, None is reported, so the binding still has a value.
                var experiment = GetFunc();
                return experiment?.Method ?? PMethodType.None;
            }
            [UsedImplicitly]
            set
            {
                var experiment = GetFunc();
                if (experiment == null)
                    return;
                // Writing the current value returns before the snapshot, so a no-op selection
                // records nothing.
                if (Method == value)
                    return;
                // Taken before the experiment changes, so the copy holds the previous method.
                CopyObjStateBeforeEdit();
                experiment.Method = value;
                // The method changes how each parallel is computed, so the average is recomputed
                // unless manual mode is on, and every row is refreshed.
                if (!IsManual)
                    Result = ParallelsHelper.Average(ParallelCollection.CollectionModel);
                ParallelCollection.RaiseItemsChanged();
                RaisePropertyChanged(() => Method);
                RaisePropertyChanged(() => Result);
            }
        }

        protected override void AddParallel_Execute()
        {
            CopyObjStateBeforeEdit();
            var newItem = ParallelCollection.AddParallel();
            // GetFunc itself is stored, not its current result, so the row reads whichever
            // experiment the getter returns at compute time.
            newItem.ItemParallel.Experiment = GetFunc;
            newItem.UpdateGeneralResult();
            ModifyExperiment();
        }

        protected override void OnAddExperiment()
        {
            base.OnAddExperiment();
            // Runs after the base has created the experiment; if there is still none, the rows are
            // left as they are.
            if (GetFunc() == null)
                return;
            foreach (var viewModel in ParallelCollection.DataCollection)
                viewModel.ItemParallel.Experiment = GetFunc;
        }

        public override void UpdateBindings()
        {
            base.UpdateBindings();
            var exp = GetFunc();
            if (exp == null)
                return;
            // Each model parallel gets a closure over this exp instance rather than GetFunc,
            // fixing it to the experiment present at this refresh.
            foreach (var experiment in exp.ParallelCollection)
                experiment.Experiment = () => exp;
            // Rows are rebuilt only after the delegates are set, so the new rows see the
            // experiment.
            ParallelCollection.RefreshParallel(exp.ParallelCollection);
            UpdateProperties();
            RaisePropertyChanged(() => Method);
            // In manual mode the entered result is kept and not overwritten by the average.
            if (IsManual)
                return;
            // ParentViewModel is the view model given to the collection's constructor, which is
            // this instance in the derived classes shown.
            ParallelCollection.ParentViewModel.Result = ParallelsHelper.Average(ParallelCollection.CollectionModel);
        }
    }
}
