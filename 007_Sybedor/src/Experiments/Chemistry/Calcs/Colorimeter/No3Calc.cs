/*
 * Refreshes the NO3 colorimetry result: unit from the experiment type, then recalculation, then
 * conversion of calculated and manual values with factor 62.00494.
 */
namespace Sybedor.Experiments.Chemistry.Calcs.Colorimeter
{
    using System;

    /// <summary>
    /// Расчёт концентрации No3, Цветометрия
    /// </summary>
    public sealed class No3Calc : ColorimeterParamsCalc, IUpdateChemParams
    {
        /// <inheritdoc/>
        public void UpdateParams(bool isWaterExp, ChemistryResult.Units unit, Func<ChemistryResult.Units, double?> ionSum)
        {
            this.InitCalcUnits(isWaterExp);
            this.UpdateResult();
            // Both values pass through the same conversion, each with the requested unit and ion
            // sum.
            InUnitsCalc.UpdateChemresult(this.Result.CalcedValue, isWaterExp, unit, ionSum, 62.00494);
            InUnitsCalc.UpdateChemresult(this.Result.ManualValue, isWaterExp, unit, ionSum, 62.00494);
        }
    }
}
