namespace Sybedor.Experiments.Chemistry.Calcs.Colorimeter
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using global::Common.Utils;
    using LabDevices;
    using static LabDevices.Colorimeter.BaseColorimeterTare;

    /// <summary>
    /// Базовый класс цветометрии
    /// </summary>
    public abstract class ColorimeterParamsCalc : SingleResultCalc<ChemistryResult, IManualInput>, IDeviceHolder<BaseColorimeterData>
    {
        /// <summary>
        /// Расчет концентрации
        /// </summary>
        /// <param name="measures">Измерения тарировки</param>
        /// <param name="inputOd">Оптическая плотность</param>
        /// <returns>Концентрация</returns>
        public static double? CalcConcentration(IEnumerable<Measure> measures, double? inputOd)
        {
            // A missing optical density gives no concentration; the calibration is never read.
            if (inputOd == null)
            {
                return null;
            }

            // Two fits are kept: C→D finds the top of the calibrated density range, and D→C turns
            // the measured density back into a concentration.
            var calcer = new LeastSquaresMethodFromZeroPoint();
            var reversCalcer = new LeastSquaresMethodFromZeroPoint();
            // Calibration rows where both C and D are zero are skipped.
            foreach (var it in measures.Where(measure => !measure.C.IsZero() || !measure.D.IsZero()))
            {
                calcer.Add(it.C, it.D);
                reversCalcer.Add(it.D, it.C);
            }

            // Only densities up to the fitted density at the largest calibrated concentration are
            // converted; anything above that is outside the calibration and gives null. Example:
            // points (1, 0.2) and (2, 0.4) give a top density of 0.4, and a density of 0.3 gives
            // 0.3 × 1.0 / 0.2 = 1.5.
            if (inputOd.Value.LessEqual(calcer.GetLastY() ?? 0.0))
            {
                return reversCalcer.GetY(inputOd.Value);
            }

            return null;
        }

        /// <summary>
        /// Данные тарировки прибора
        /// </summary>
        [XmlElement(ElementName = "TareData")]
        public BaseColorimeterData DeviceData { get; set; }

        /// <summary>
        /// Оптическая плотность
        /// </summary>
        [XmlElement(ElementName = "OptDensity")]
        public double? OpticalDensity { get; set; }

        /// <inheritdoc/>
        protected override void OnCalcResults()
        {
            var chemResult = this.Result.Value;
            // The previous result is cleared first, so an early return never leaves a stale value.
            chemResult.ResulMgLitr = null;

            // A missing device, either volume being zero or null, or a zero or null density all
            // leave the result empty, which also avoids dividing by a zero probe volume.
            if (
                this.DeviceData == null
                || !this.DeviceData.ProbeVolume.IsNotZero()
                || !this.ProbeVol.IsNotZero()
                || !this.OpticalDensity.IsNotZero())
            {
                return;
            }

            // The concentration is scaled by the device probe volume divided by this probe's
            // volume; a null concentration gives a null result.
            this.Result.Value.SetResultInUnit(CalcConcentration(this.DeviceData.DataList, this.OpticalDensity) * this.DeviceData.ProbeVolume / this.ProbeVol, this._calcUnits);
        }

        /// <summary>
        /// Установить единицу измерения.
        /// </summary>
        /// <param name="isWaterExperiment">Это водная вытяжка или нет?</param>
        protected void InitCalcUnits(bool isWaterExperiment)
        {
            // Water extracts are reported in mg/L and soil in mg/kg.
            this._calcUnits = isWaterExperiment ? ChemistryResult.Units.MgLitr : ChemistryResult.Units.MgKg;
        }

        private ChemistryResult.Units _calcUnits;
    }
}
