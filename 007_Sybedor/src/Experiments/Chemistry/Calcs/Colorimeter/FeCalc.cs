/*
 * Refreshes the Fe colorimetry result: sets the result unit from the experiment type,
 * recalculates, then converts calculated and manual values with factor 55.847.
 */
namespace Sybedor.Experiments.Chemistry.Calcs.Colorimeter
{
    using System;

    /// <summary>
    /// Расчёт концентрации Fe, Цветометрия
    /// </summary>
    public sealed class FeCalc : ColorimeterParamsCalc, IUpdateChemParams
    {
        /// <inheritdoc/>
        public void UpdateParams(bool isWaterExp, ChemistryResult.Units unit, Func<ChemistryResult.Units, double?> ionSum)
        {
            // Units are set first because OnCalcResults stores its value in them.
            this.InitCalcUnits(isWaterExp);
            this.UpdateResult();
            InUnitsCalc.UpdateChemresult(this.Result.CalcedValue, isWaterExp, unit, ionSum, 55.847);
            InUnitsCalc.UpdateChemresult(this.Result.ManualValue, isWaterExp, unit, ionSum, 55.847);
        }
    }
}
