/*
 * Read-only view model that exposes the by-GOST soil aggressiveness verdicts as strings. Each
 * property fetches the holder through the supplied delegate on every read, so it always shows the
 * current calcs. It returns null when the holder or its AggrByGost is null. The class raises no
 * change notifications of its own, so the view must be refreshed from outside.
 */
using System;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Soil
{
    public sealed class AggrByGostVm
    {
        #region Конструкторы

        public AggrByGostVm(Func<ISoilAggrCalcHolder> getCalcHolder)
        {
            _getCalcHolder = getCalcHolder;
        }

        #endregion

        #region Свойства

        public string PhToPb => GetCalcs()?.PhToPb;

        public string GumusToPb => GetCalcs()?.GumusToPb;

        public string No3ToPb => GetCalcs()?.No3ToPb;

        public string WorstToPb => GetCalcs()?.WorstToPb;

        public string PhToAl => GetCalcs()?.PhToAl;

        public string ClToAl => GetCalcs()?.ClToAl;

        public string FeToAl => GetCalcs()?.FeToAl;

        public string WorstToAl => GetCalcs()?.WorstToAl;

        public string ElResToSteel => GetCalcs()?.ElResToSteel;

        public string IkToSteel => GetCalcs()?.IkToSteel;

        public string WorstToSteel => GetCalcs()?.WorstToSteel;

        private readonly Func<ISoilAggrCalcHolder> _getCalcHolder;

        /// <summary>
        /// The lookup is done on each access and never cached, so a replaced holder is picked up
        /// without rebuilding this object.
        /// </summary>
        private Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.ByGost.SoilAggrByGostCalcs GetCalcs()
        {
            return _getCalcHolder()?.AggrByGost;
        }

        #endregion
    }
}
