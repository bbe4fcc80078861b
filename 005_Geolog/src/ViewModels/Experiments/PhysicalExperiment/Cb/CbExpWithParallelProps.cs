/*
 * Binds a Cb-type experiment to its parallel measurements. The constructor creates the parallel
 * collection view model with this object as its parent and subscribes OnParallelChanged to it. If
 * the experiment already exists, it loads the stored parallels, and unless the result is entered
 * manually, it sets Result to their average.
 */
using System;
using Common.Data;
using Sybedor.Experiments;
using Sybedor.Experiments.Physical.Cb;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.Cb
{
    public sealed class CbExpWithParallelProps<TExperiment> : SimpleSoilExperimentWithParallelProps<CbParallel,CbParallelVM, TExperiment>
        where TExperiment : BaseCbExperiment, new()
    {
        public CbExpWithParallelProps(Func<TExperiment> getFunc, Action<TExperiment> setFunc, Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        {
            ParallelCollection = new CbParallelCollectionVM(this);
            ParallelCollection.ParallelChanged += OnParallelChanged;

            // умолчательная инициализация
            TExperiment exp = GetFunc.Invoke();
            // если еще не инициализировалось, то ничего не делаем
            if (exp == null) return;

            ParallelCollection.RefreshParallel(exp.ParallelCollection);
            // A manually entered result is kept as it is; only the automatic mode takes the
            // average of the parallels.
            if (!IsManual) Result = exp.ParallelCollection.Average();
        }
    }
}
