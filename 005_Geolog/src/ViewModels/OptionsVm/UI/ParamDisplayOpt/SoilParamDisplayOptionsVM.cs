/*
 * Display settings for one soil parameter column. Description is computed once and cached:
 * shift-force parameters get a fixed label, and every other parameter is looked up in
 * ParamsInfoHolder.SoilParams. A valid precision change is routed through the collection's
 * callback for parameters that IsGaFractionsParam accepts, so all such columns change together.
 * For other parameters it is written to this column only.
 */
using System;
using System.Collections.Generic;
using Common.Data;
using Options.UI.ParamDisplayOpt;
using Options.UI.ParamsInfo;

namespace Geolog.ViewModels.OptionsVm.UI.ParamDisplayOpt
{
    /// <summary>
    /// Опции колонки отображения грунтового параметра
    /// </summary>
    public sealed class SoilParamDisplayOptionsVM : BaseColumnUIOptionVM<SoilProbeParams>
    {
        private string _description;
        private readonly Action<int> _setAllGaFractionsAccuracy;

        public SoilParamDisplayOptionsVM(KeyValuePair<SoilProbeParams, ColumnUI> model,
            Action<int> setAllGaFractionsAccuracy) : base(model)
        {
            _setAllGaFractionsAccuracy = setAllGaFractionsAccuracy;
        }

        /// <summary>
        /// Cached on first read. A parameter that IsShiftTParam accepts never goes through
        /// ParamsInfoHolder.
        /// </summary>
        public override string Description => _description ?? 
                                              (_description = SoilProbeUtils.IsShiftTParam(Id) ? "Сдвигающее усилие, МПа" : ParamsInfoHolder.SoilParams[Id].Description);

        /// <summary>
        /// Точность отображения параметра
        /// </summary>
        public override int Precision
        {
            get => ColumnUI.Precision;
            set
            {
                // The first else belongs to the inner if and the second to the outer one. An
                // unchanged or out-of-range value therefore only raises the notification, which
                // lets bindings show the stored precision again.
                if (ColumnUI.Precision != value && IsSetPrecision(value))              
                    if (SoilProbeUtils.IsGaFractionsParam(Id))
                        _setAllGaFractionsAccuracy(value);
                    else
                        SetAccuracy(value);
                else
                    RaisePropertyChanged(() => Precision);
            }
        }

        /// <summary>
        /// Writes without the 0 to 15 check. Callers reach it only after the Precision setter has
        /// validated the value.
        /// </summary>
        public void SetAccuracy(int accuracy)
        {
            ColumnUI.Precision = accuracy;
            RaisePropertyChanged(() => Precision);
        }
    }
}
