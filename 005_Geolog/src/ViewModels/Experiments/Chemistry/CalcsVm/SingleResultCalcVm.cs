/*
 * Base for calc view models that expose exactly one result property, which subclasses must assign.
 * It routes both result refreshes and full binding refreshes to that single property.
 */
using System;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry.Calcs;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm
{
    public abstract class SingleResultCalcVm<TExp, TCalc, TResult> : ChemCalcVm<TExp, TCalc>
        where TExp : CommonModel.SyncObject
        where TCalc : BaseCalc
        where TResult : IExpBaseResVmProps
    {
        public abstract TResult Result { get; protected set; }

        protected SingleResultCalcVm(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm, Func<TCalc> getCalc) : base(getExp, modifyProbeVm, getCalc) { }


        /// <summary>
        /// Only the one result needs refreshing here. Result must be assigned before this runs, or
        /// the call dereferences null.
        /// </summary>
        protected override void ModifyExpResults()
        {
            Result.UpdateBindings();
        }

        public override void UpdateBindings()
        {
            // The base bindings are refreshed before the result, so the result is refreshed last.
            base.UpdateBindings();
            Result.UpdateBindings();
        }
    }
}
