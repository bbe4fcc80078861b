/*
 * Holds one ChemistryResult, created on the first UpdateParams call, and passes unit settings to
 * InUnitsCalc with a fixed factor; subclasses fill the value in CalcResults.
 */
using System;

namespace Sybedor.Experiments.Chemistry.Calcs
{
    public abstract class NaKBaseCalc : IUpdateChemParams
    {
        protected const ChemistryResult.Units UsedUnits = ChemistryResult.Units.MgEqvLitr;

        public ExperimentResult<ChemistryResult> Result { get; private set; }

        public void UpdateParams(bool isWaterExp, ChemistryResult.Units unit, Func<ChemistryResult.Units, double?> ionSum)
        {
            // Result exists only after this call, so a subclass's CalcResults depends on
            // UpdateParams having run first.
            if (Result == null) Result = new ExperimentResult<ChemistryResult>{Value = new ChemistryResult()};
            InUnitsCalc.UpdateChemresult(Result.Value, isWaterExp, unit, ionSum, 22.99);
        }

        public abstract void CalcResults();
    }
}
