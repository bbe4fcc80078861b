/*
 * The iron determination by colorimeter for an experiment that carries an Fe calculation.
 */
using System;
using Geolog.ViewModels.LabDevices.Colorimeter;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Colorimeter;
using Sybedor.LabDevices.Colorimeter;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm
{
    public sealed class FeCalcVm<TExp, TParam> : ColorimeterChemCalcVm<TExp, FeCalc, FeColorimeterTareViewModel, FeColorimeterTare, BaseColorimeterTare.BaseColorimeterData, TParam> where TExp : CommonModel.SyncObject, IBaseExpProps, IChemBaseExpProps, new()
    {
        /// <summary>
        /// getExp().Fe is only reached through the base's wrapped GetCalc, which calls it only when
        /// an experiment exists.
        /// </summary>
        public FeCalcVm(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm,
            Action<TParam> resultChanged, IExpChanged expChanged, TParam param) :
            base(getExp, modifyProbeVm, () => getExp().Fe, resultChanged, param)
        {
            // The result is read only when an experiment exists and has an Fe calculation, and
            // reports the same parameter through the same callback as the base.
            Result = new ChemExpParamResVmProp<TExp, TParam>(getExp, modifyProbeVm,
                    () => !ReferenceEquals(GetExp().Fe, null) ? GetExp().Fe.Result : null, expChanged, param, resultChanged);
        }
    }
}
