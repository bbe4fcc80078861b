/*
 * Exposes PermWettingFerrConcrCl and TempWettingFerrConcrCl as strings. Every read resolves the
 * holder and calls CalcAggrResult again, so no result is cached. Both properties are null when
 * there is no holder.
 */
using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp;
using System;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    /// <summary>
    /// ViewModel определения агрессивного воздействия по хлоридам
    /// </summary>
    public sealed class WaterAggrBySpTabG2Vm
    {
        private readonly Func<Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.IWaterAggrCalcHolder> _getCalcHolder;

        /// <summary>
        /// конструктор
        /// </summary>
        public WaterAggrBySpTabG2Vm(Func<Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.IWaterAggrCalcHolder> getCalcHolder)
        {
            _getCalcHolder = getCalcHolder;
        }

        public string PermWettingFerrConcrCl => GetCalcs()?.PermWettingFerrConcrCl.CalcAggrResult();

        public string TempWettingFerrConcrCl => GetCalcs()?.TempWettingFerrConcrCl.CalcAggrResult();

        /// <summary>
        /// Returns null when the delegate gives no holder.
        /// </summary>
        private WaterAggrBySpCalcs GetCalcs()
        {
            return _getCalcHolder()?.AggrBySp;
        }
    }
}
