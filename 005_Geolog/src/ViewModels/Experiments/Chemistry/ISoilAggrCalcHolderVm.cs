/*
 * Exposes the GOST and SP aggregation calculation view models for soil.
 */
namespace Geolog.ViewModels.Experiments.Chemistry
{
    internal interface ISoilAggrCalcHolderVm
    {
        CalcsVm.Soil.AggrByGostVm AggrByGost { get; }

        CalcsVm.Soil.AggrBySpVm AggrBySp { get; }
    }
}
