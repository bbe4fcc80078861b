/*
 * Groups three AggrBySpCalcVm instances for SO4 aggressiveness, one per cement type:
 * PortlandCement, SlagPortlandCement and SulfateCement. Each lambda resolves the holder on every
 * call, and a null holder yields null.
 */
using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness;
using System;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    /// <summary>
    /// ViewModel определения агрессивного воздействия по показателям SO42-
    /// </summary> 
    public sealed class WaterAggrBySpTabB5Vm
    {
        /// <summary>
        /// конструктор
        /// </summary>
        public WaterAggrBySpTabB5Vm(Func<IWaterAggrCalcHolder> getCalcHolder)
        {
            PortlandCementSo42 = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.PortlandCementSo42);
            SlagPortlandCementSo42 = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.SlagPortlandCementSo42);
            SulfateCementSo42 = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.SulfateCementSo42);
        }

        public AggrBySpCalcVm PortlandCementSo42 { get; private set; }

        public AggrBySpCalcVm SlagPortlandCementSo42 { get; private set; }

        public AggrBySpCalcVm SulfateCementSo42 { get; private set; }
    }
}
