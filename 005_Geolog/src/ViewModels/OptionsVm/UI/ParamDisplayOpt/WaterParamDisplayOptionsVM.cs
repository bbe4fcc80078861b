/*
 * Display settings for one water parameter column, whose description is looked up once in
 * ParamsInfoHolder.WaterParams and then cached.
 */
using System.Collections.Generic;
using Common.Data;
using Options.UI.ParamDisplayOpt;
using Options.UI.ParamsInfo;

namespace Geolog.ViewModels.OptionsVm.UI.ParamDisplayOpt
{
    /// <summary>
    /// Опции колонки отображения параметра (гидрологический параметр)
    /// </summary>
    public sealed class WaterParamDisplayOptionsVM : BaseColumnUIOptionVM<WaterProbeParams>
    {
        private string _description;

        public WaterParamDisplayOptionsVM(KeyValuePair<WaterProbeParams, ColumnUI> param) : base(param)
        {
        }

        public override string Description => _description ?? (_description = ParamsInfoHolder.WaterParams[Id].Description);
    }
}
