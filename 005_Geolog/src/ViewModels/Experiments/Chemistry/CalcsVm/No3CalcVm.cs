/*
 * Connects the experiment's No3 calc to the colorimeter chemistry calc view model. The calc and
 * its result are always looked up through getExp(), never held, so the view model keeps working
 * when the experiment object or its calc is replaced.
 */
using System;
using Common.Data;
using Geolog.ViewModels.LabDevices.Colorimeter;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Colorimeter;
using Sybedor.LabDevices.Colorimeter;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm
{
    public sealed class No3CalcVm<TExp, TParam> : ColorimeterChemCalcVm<TExp, No3Calc, No3ColorimeterTareViewModel, No3ColorimeterTare, BaseColorimeterTare.BaseColorimeterData, TParam> where TExp : CommonModel.SyncObject, IBaseExpProps, IChemBaseExpProps, new()
    {
        public No3CalcVm(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm, 
            Action<TParam> resultChanged, IExpChanged expChanged, TParam param) :
            base(getExp, modifyProbeVm, () => getExp().No3, resultChanged, param)
        {
            // The result getter re-reads GetExp() on every call and yields null while the
            // experiment has no No3 calc. The same resultChanged callback goes to both the base
            // and the result property.
            Result = new ChemExpParamResVmProp<TExp, TParam>(getExp, modifyProbeVm,
                    () => !ReferenceEquals(GetExp().No3, null) ? GetExp().No3.Result : null, expChanged, param, resultChanged);
        }
    }
}
