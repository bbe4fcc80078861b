/*
 * Declares the water readings the aggressiveness calculators need. Each reading is nullable, so a
 * missing one can lead to an undetermined rating. Getters that take a unit return the value in
 * that unit.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness {
    public interface IWaterAggrInputParams : IAggrInputParams {
        double? GetHumus();
        double? GetNo3(ChemistryResult.Units unit);
        double? GetCl(ChemistryResult.Units unit);
        double? GetSo42(ChemistryResult.Units unit);
        double? GetFe(ChemistryResult.Units unit);
        double? GetGeneralHardness();
        double? GetCo2Aggr();
        double? GetHco3(ChemistryResult.Units unit);
        double? GetMg(ChemistryResult.Units unit);
        double? GetNh4(ChemistryResult.Units unit);
        double? GetNaKSum(ChemistryResult.Units unit);
        double? GetAnnualT();
    }
}
