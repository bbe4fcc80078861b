/*
 * Exposes the water aggregation calculation view models: one by GOST and six by SP tables (B3, B4,
 * B5, G2, X3 and X5). It also has two separately settable flags, IsKfLess01 and IsNotKfLess01.
 */
using Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water;

namespace Geolog.ViewModels.Experiments.Chemistry
{
    internal interface IWaterAggrCalcHolderVm
    {
        WaterAggrByGostVm AggrByGost { get; }

        WaterAggrBySpTabB4Vm AggrBySpTabB4 { get; }

        WaterAggrBySpTabB5Vm AggrBySpTabB5 { get; }

        WaterAggrBySpTabB3Vm AggrBySpTabB3 { get; }

        WaterAggrBySpTabG2Vm AggrBySpTabG2 { get; }

        WaterAggrBySpTabX3Vm AggrBySpTabX3 { get; }

        WaterAggrBySpTabX5Vm AggrBySpTabX5 { get; }

        bool IsKfLess01 { get; set; }

        bool IsNotKfLess01 { get; set; }
    }
}
