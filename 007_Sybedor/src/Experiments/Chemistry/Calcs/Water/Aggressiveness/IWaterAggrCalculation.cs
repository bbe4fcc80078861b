/*
 * Water-aggression contracts. A holder exposes the GOST and SP calculator sets. The water inputs
 * add hardness, the Co2Aggr value, annual temperature, more ions and the IsKfLess01 flag to the
 * shared aggression getters.
 */
using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.ByGost;
using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness
{
    public interface IWaterAggrCalcHolder
    {
        WaterAggrByGostCalcs AggrByGost { get; }

        WaterAggrBySpCalcs AggrBySp { get; }
    }

    public interface IWaterAggrInputParams : Calcs.Aggressiveness.IAggrInputParams
    {
        double? GetGeneralHardness();

        double? GetCo2Aggr();

        /// <summary>
        /// The ion getters take a unit argument, so each caller picks the unit per call.
        /// </summary>
        double? GetHco3(ChemistryResult.Units unit);

        double? GetMg(ChemistryResult.Units unit);

        double? GetNh4(ChemistryResult.Units unit);

        double? GetNaKSum(ChemistryResult.Units unit);

        double? GetAnnualT();

        bool IsKfLess01();
    }
}
