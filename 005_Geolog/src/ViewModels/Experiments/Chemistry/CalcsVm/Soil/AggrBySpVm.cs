/*
 * Splits the by-SP soil aggressiveness results into four sub view models, one per calc under the
 * holder's AggrBySp. Each gets a delegate that re-reads the holder on demand, so none of them
 * holds a calc reference.
 */
using System;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Soil
{
    public sealed class AggrBySpVm
    {
        #region Конструкторы

        public AggrBySpVm(Func<ISoilAggrCalcHolder> getCalcHolder)
        {
            // When getCalcHolder returns null, the ?. makes the whole chain yield null, so the sub
            // view model sees no calc.
            PortlandCementSo42 = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.PortlandCementSo42);
            SlagPortlandCementSo42 = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.SlagPortlandCementSo42);
            SulfateCementSo42 = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.SulfateCementSo42);
            FerroConcreteCl = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.FerroConcreteCl);
        }

        #endregion

        #region Свойства

        public AggrBySpCalcVm PortlandCementSo42 { get; private set; }

        public AggrBySpCalcVm SlagPortlandCementSo42 { get; private set; }

        public AggrBySpCalcVm SulfateCementSo42 { get; private set; }

        public AggrBySpCalcVm FerroConcreteCl { get; private set; }

        #endregion
    }
}
