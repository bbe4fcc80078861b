/*
 * Exposes the LiqAggrToMetalStructs result as a string. Every read recomputes it through
 * CalcAggrResult, and it is null when no holder exists.
 */
using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp;
using System;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    /// <summary>
    /// ViewModel определения агрессивного воздействия по кислотности 
    /// </summary>
    public sealed class WaterAggrBySpTabX3Vm
    {
        private readonly Func<Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.IWaterAggrCalcHolder> _getCalcHolder;

        /// <summary>
        /// конструктор
        /// </summary>
        public WaterAggrBySpTabX3Vm(Func<Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.IWaterAggrCalcHolder> getCalcHolder)
        {
            _getCalcHolder = getCalcHolder;
        }

        /// <summary>
        /// Nothing is cached, so each binding read repeats the calculation.
        /// </summary>
        public string Result => GetCalcs()?.LiqAggrToMetalStructs.CalcAggrResult();

        private WaterAggrBySpCalcs GetCalcs()
        {
            return _getCalcHolder()?.AggrBySp;
        }
    }
}
