/*
 * Shared base for the cylinder and cube Rc sub-experiments. Beyond the parallel-list base it adds
 * only the conversion coefficient, read live from the parent Rc experiment view-model given to the
 * constructor. The parallel view-models in this folder look for ICoefficientOfConversion to
 * convert M and P.
 */
using Common.Data;
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments;
using Sybedor.Experiments.RockySoil.Rc;
using System;

namespace Geolog.ViewModels.Experiments.RockySoil.Rc
{
    public class RcBaseExperimentVM<TParallel, TParallelVm, TExperiment> :
        SimpleSoilExperimentWithParallelProps<TParallel, TParallelVm, TExperiment>,
        ICoefficientOfConversion
        where TParallel: IParallel,new()
        where TParallelVm : global::GalaSoft.MvvmLight.ViewModelBase, IBaseParallelViewModel<TParallel>
        where TExperiment : RcBaseExperiment, IParallelList<TParallel>, new()
    {
        private readonly IRcExperimentVM _parentExpVm;

        protected RcBaseExperimentVM(Func<TExperiment> getFunc, Action<TExperiment> setFunc, Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged, IRcExperimentVM parentExpVm) : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        {
            _parentExpVm = parentExpVm;
        }

        /// <summary>
        /// The setter discards any value, so writes through this object change nothing; the
        /// coefficient is edited on the parent.
        /// </summary>
        public double? CoefficientOfConversion
        {
            get { return _parentExpVm.CoefficientOfConversion; }
            //Свойство CoefficientOfConversion существует только в родительском объекте.
            set  {}
        }
    }
}
