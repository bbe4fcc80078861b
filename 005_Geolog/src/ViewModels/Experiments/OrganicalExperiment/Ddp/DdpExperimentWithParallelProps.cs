/*
 * Builds the view model for a Ddp experiment, which, unlike Das and Wtot, links each parallel back
 * to its experiment and links the experiment to the probe's Ir experiment. These links are set in
 * the constructor, when a parallel is added, when an experiment is added and when bindings are
 * updated, because models created or replaced at those points start without them. Method switches
 * between Rsn and Gost by setting the experiment's IsRsn flag, then recomputes the result and
 * refreshes every row.
 */
namespace Geolog.ViewModels.Experiments.OrganicalExperiment.Ddp
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using global::Common.Data;
    using global::Common.EnumExtensions;
    using Sybedor.Experiments;
    using Sybedor.Experiments.Organical.Ddp;
    using Sybedor.Experiments.Organical.Ir;
    using Probes;

    public sealed class DdpExperimentWithParallelProps : SimpleSoilExperimentWithParallelProps<DdpParallel, DdpParallelViewModel, DdpExperiment>
    {
        /// <summary>
        /// Stays null when no probe is given, so the experiments then get a null Ir link.
        /// </summary>
        private readonly Func<IrExperiment> _irExperiment;
        /// <summary>
        /// Filled on the first read of MethodTypes and reused after that.
        /// </summary>
        private Tuple<string, DdpMethodType>[] _methodTypes;

        public DdpExperimentWithParallelProps(SoilProbeVM probe, Func<DdpExperiment> getFunc, Action<DdpExperiment> setFunc, Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        {
            if (probe != null)
            {
                _irExperiment = () => probe.DataObject.Ir;
            }
            ParallelCollection = new DdpParallelCollectionViewModel(this);
            ParallelCollection.ParallelChanged += OnParallelChanged;
            var exp = GetFunc();
            if (exp == null)
            {
                return;
            }
            // Set before the rows are built, so a row's first Result read can already reach the Ir
            // data.
            exp.IrExperiment = _irExperiment;
            ParallelCollection.RefreshParallel(exp.ParallelCollection);
            foreach (var parallelViewModel in ParallelCollection.DataCollection)
            {
                // Each parallel gets the getter itself, so it reaches whichever experiment the
                // getter returns at the time of use.
                parallelViewModel.ItemParallel.Experiment = getFunc;
            }

            if (!IsManual)
            {
                Result = ParallelsHelper.Average(exp.ParallelCollection);
            }
        }

        public IEnumerable<Tuple<string, DdpMethodType>> MethodTypes
        {
            // Two pairs of display text and value, in the order Rsn then Gost.
            get { return _methodTypes ?? (_methodTypes = new[] { Tuple.Create(DdpMethodType.Rsn.GetDescription(), DdpMethodType.Rsn), Tuple.Create(DdpMethodType.Gost.GetDescription(), DdpMethodType.Gost) }); }
        }

        public DdpMethodType Method
        {
            get { return GetDdpMethodType(); }
            set
            {
                var exp = GetFunc();
                // Returns when there is no experiment or the method is unchanged, so no state copy
                // or result update is made.
                if (exp == null || GetDdpMethodType() == value)
                {
                    return;
                }
                CopyObjStateBeforeEdit();
                exp.IsRsn = value == DdpMethodType.Rsn;
                // IsRsn is changed before the average is taken, so the new result already uses the
                // chosen method.
                Result = ParallelsHelper.Average(ParallelCollection.CollectionModel);
                ParallelCollection.RaiseItemsChanged();
                ModifyExperiment();
                RaisePropertyChanged(() => Method);
                RaisePropertyChanged(() => IsRsn);
                RaisePropertyChanged(() => Result);
            }
        }

        public bool IsRsn
        {
            get
            {
                var exp = GetFunc();
                return exp != null && exp.IsRsn;
            }
        }

        protected override void AddParallel_Execute()
        {
            CopyObjStateBeforeEdit();
            var parallelViewModel = ParallelCollection.AddParallel();
            // Wired before UpdateGeneralResult runs, so the new parallel's result is computed
            // against its experiment.
            parallelViewModel.ItemParallel.Experiment = GetFunc;
            parallelViewModel.UpdateGeneralResult();
        }

        protected override void OnAddExperiment()
        {
            base.OnAddExperiment();
            var exp = GetFunc();
            if (exp == null)
            {
                return;
            }
            foreach (var parallelViewModel in ParallelCollection.DataCollection)
            {
                parallelViewModel.ItemParallel.Experiment = GetFunc;
            }
            exp.IrExperiment = _irExperiment;
            // The getter reports Rsn for any experiment whose IsRsn is true. If the new experiment
            // starts with IsRsn false it reads as Gost, so this runs the full setter and switches
            // it to Rsn; otherwise the setter returns early.
            Method = DdpMethodType.Rsn;
        }

        public override void UpdateBindings()
        {
            base.UpdateBindings();
            var exp = GetFunc();
            if (exp == null)
            {
                return;
            }
            exp.IrExperiment = _irExperiment;
            foreach (var parallel in exp.ParallelCollection)
            {
                // Here each parallel captures the experiment instance read in this call, rather
                // than the getter.
                parallel.Experiment = () => exp;
            }
            ParallelCollection.RefreshParallel(exp.ParallelCollection);
            UpdateProperties();
            RaisePropertyChanged(() => IsRsn);

            if (IsManual)
            {
                return;
            }
            // ParentViewModel is this object, since the collection was built with this as its
            // parent.
            ParallelCollection.ParentViewModel.Result = ParallelsHelper.Average(ParallelCollection.CollectionModel);
        }

        private DdpMethodType GetDdpMethodType()
        {
            var exp = GetFunc();
            // Example: with no experiment, or with IsRsn true, the answer is Rsn; only an
            // experiment with IsRsn false gives Gost.
            return exp != null && !exp.IsRsn
                            ? DdpMethodType.Gost
                            : DdpMethodType.Rsn;
        }
    }
}
