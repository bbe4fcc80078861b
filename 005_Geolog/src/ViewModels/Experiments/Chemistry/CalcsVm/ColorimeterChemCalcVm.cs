/*
 * Base of the view models of an ion measured with a colorimeter: the optical density is entered
 * here and the colorimeter calibration is chosen through TareData, both stored on the calculation.
 * After each recalculation the owner is told which probe parameter changed, through the
 * resultChanged callback and the parameter given at construction. In FeCalcVm the Result gets the
 * same callback and parameter, so the owner also hears of the change when the result itself is
 * typed.
 */
using System;
using Geolog.ViewModels.BaseCode;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry.Calcs.Colorimeter;
using Sybedor.LabDevices;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm
{
    /// <summary>
    /// An ion found with a colorimeter: the optical density read through the colorimeter's
    /// calibration.
    /// </summary>
    public abstract class ColorimeterChemCalcVm<TExp, TCalc, TTareVm, TTare, TTareData, TParam>
        : SingleResultCalcVm<TExp, TCalc, ChemExpParamResVmProp<TExp, TParam>>
        where TExp : CommonModel.SyncObject, IBaseExpProps, new()
        where TCalc : ColorimeterParamsCalc, IDeviceHolder<TTareData>
        where TTareVm : BaseItemVM<TTare>
        where TTare : CommonModel.XmlSerializeObject<TTareData>, CommonModel.INamedObject
        where TTareData : class, CommonModel.INamedObject, new()
    {
        private readonly Action<TParam> _resultChanged;
        private readonly TParam _param;

        protected ColorimeterChemCalcVm(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm, Func<TCalc> getCalc,
            Action<TParam> resultChanged, TParam param)
            : base(getExp, modifyProbeVm, getCalc)
        {
            _resultChanged = resultChanged;
            _param = param;
            // The tare view model gets the wrapped GetCalc, which yields null while there is no
            // experiment, and ModifyExp as its edit callback.
            TareData = new TareDataVm<TTareVm, TTare, TTareData, TCalc>(GetCalc, ModifyExp, this);
        }

        public override ChemExpParamResVmProp<TExp, TParam> Result { get; protected set; }

        public TareDataVm<TTareVm, TTare, TTareData, TCalc> TareData { get; }

        public double? OpticalDensity
        {
            get { return GetCalc()?.OpticalDensity; }
            set
            {
                var calc = GetCalc();
                if (calc == null || Equals(calc.OpticalDensity, value))
                    return;
                CopyObjStateBeforeEdit();
                calc.OpticalDensity = value;
                ModifyExp(nameof(OpticalDensity));
            }
        }

        protected override void ModifyExpResults()
        {
            base.ModifyExpResults();
            // Runs after the recalculation, so the callback sees the new result; with no callback
            // nothing is reported.
            _resultChanged?.Invoke(_param);
        }

        public override void UpdateBindings()
        {
            base.UpdateBindings();
            RaisePropertyChanged(nameof(OpticalDensity));
            TareData.UpdateBindings();
        }
    }
}
