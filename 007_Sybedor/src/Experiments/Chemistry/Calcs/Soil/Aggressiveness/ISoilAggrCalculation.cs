/*
 * Soil-aggression contracts. A holder exposes one calculator set by GOST and one by SP. The soil
 * inputs add electrical resistance and current density to the shared pH, humus and ion getters.
 */
using Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.ByGost;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.BySp;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness
{
    public interface ISoilAggrCalcHolder
    {
        SoilAggrByGostCalcs AggrByGost { get; }

        SoilAggrBySpCalcs AggrBySp { get; }
    }

    public interface ISoilAggrInputParams : Calcs.Aggressiveness.IAggrInputParams
    {
        double? GetElResistance();

        /// <summary>
        /// Return density of the current flow, in mA / sq.m
        /// </summary>
        double? GetCurrDensity();
    }
}
