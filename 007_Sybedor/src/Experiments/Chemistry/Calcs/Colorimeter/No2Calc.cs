/*
 * Refreshes the NO2 colorimetry result: sets MgLitr or MgKg from the experiment type,
 * recalculates, and converts both stored values with factor 46.00554.
 */
namespace Sybedor.Experiments.Chemistry.Calcs.Colorimeter
{
    using System;

    /// <summary>
    /// Расчёт концентрации No2, Цветометрия
    /// </summary>
    public sealed class No2Calc : ColorimeterParamsCalc, IUpdateChemParams
    {
        /// <inheritdoc/>
        public void UpdateParams(bool isWaterExp, ChemistryResult.Units unit, Func<ChemistryResult.Units, double?> ionSum)
        {
            // The unit must be chosen before recalculating, since OnCalcResults writes its value
            // in that unit.
            this.InitCalcUnits(isWaterExp);
            this.UpdateResult();
            InUnitsCalc.UpdateChemresult(this.Result.CalcedValue, isWaterExp, unit, ionSum, 46.00554);
            InUnitsCalc.UpdateChemresult(this.Result.ManualValue, isWaterExp, unit, ionSum, 46.00554);
        }
    }
}
