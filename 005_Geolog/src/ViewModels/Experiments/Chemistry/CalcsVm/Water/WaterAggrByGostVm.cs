/*
 * Read-only view of the by-GOST aggressiveness texts of a water calculation. The holder is fetched
 * from the callback on every property read. A null holder, or a null AggrByGost inside it, makes
 * every property return null.
 */
namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    using System;
    using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness;
    using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.ByGost;

    public sealed class WaterAggrByGostVm
    {
        private readonly Func<IWaterAggrCalcHolder> _getCalcHolder;

        public WaterAggrByGostVm(Func<IWaterAggrCalcHolder> getCalcHolder)
        {
            _getCalcHolder = getCalcHolder;
        }

        public string PhToPb => GetCalcs()?.PhToPb;

        public string GeneralHardnessToPb => GetCalcs()?.GenHardnessToPb;

        public string GumusToPb => GetCalcs()?.GumusToPb;

        public string No3ToPb => GetCalcs()?.No3ToPb;

        public string WorstToPb => GetCalcs()?.WorstToPb;

        public string PhToAl => GetCalcs()?.PhToAl;

        public string ClToAl => GetCalcs()?.ClToAl;

        public string FeToAl => GetCalcs()?.FeToAl;

        public string WorstToAl => GetCalcs()?.WorstToAl;

        /// <summary>
        /// Resolving the holder on each call lets this view model follow a replaced holder without
        /// being rebuilt.
        /// </summary>
        private WaterAggrByGostCalcs GetCalcs() => _getCalcHolder()?.AggrByGost;
    }
}
