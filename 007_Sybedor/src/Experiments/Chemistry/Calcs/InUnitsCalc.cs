/*
 * Stamps one ChemistryResult with the context it needs for unit conversion. It ignores null, sets
 * MolWeight only when absent so an existing value is kept, always overwrites the experiment type
 * and unit, and replaces IonSum only when given a non-null callback.
 */
namespace Sybedor.Experiments.Chemistry.Calcs
{
    using global::System;

    public static class InUnitsCalc
    {
        public static  void UpdateChemresult(ChemistryResult result, bool isWaterExp, ChemistryResult.Units unit,
                                             Func<ChemistryResult.Units, double?> ionSum, double molWeight)
        {
            if (result == null)
            {
                return;
            }

            if (!result.MolWeight.HasValue)
            {
                result.MolWeight = molWeight;
            }

            result.IsWaterExperiment = isWaterExp;
            result.UsedUnits = unit;

            if (ionSum != null)
            {
                result.IonSum = ionSum;
            }
        }
    }
}
