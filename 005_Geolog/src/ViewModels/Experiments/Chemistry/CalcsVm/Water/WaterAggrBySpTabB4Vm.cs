/*
 * Groups three AggrBySpCalcVm views, one for each cement kind listed under the
 * aggressiveness-by-SP calculation. Each view is given a selector that re-resolves the holder
 * through the callback whenever it is called.
 */
namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    using System;
    using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
    using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness;

    public sealed class WaterAggrBySpTabB4Vm
    {
        public WaterAggrBySpTabB4Vm(Func<IWaterAggrCalcHolder> getCalcHolder)
        {
            // The lambdas capture getCalcHolder itself, not its current result, so they always
            // read the holder that is current at call time. A null holder makes them return null.
            PortlandCementSo42 = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.PortlandCementSo42);
            SlagPortlandCementSo42 = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.SlagPortlandCementSo42);
            SulfateCementSo42 = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.SulfateCementSo42);
        }

        public AggrBySpCalcVm PortlandCementSo42 { get; private set; }

        public AggrBySpCalcVm SlagPortlandCementSo42 { get; private set; }

        public AggrBySpCalcVm SulfateCementSo42 { get; private set; }
    }
}
