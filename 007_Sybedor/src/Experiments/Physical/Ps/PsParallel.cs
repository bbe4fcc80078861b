/*
 * Computes particle density of soil for one pycnometer parallel. The pycnometer's calibration data
 * gives its mass filled with water at the calibration temperature, which is rescaled to the test
 * temperature by the ratio of water densities. The dry soil mass is the soil-loaded mass minus the
 * pycnometer mass. It is divided by 1+w when the owning experiment's method needs moisture from
 * the linked moisture experiment.
 */
using System;
using Common.Utils;
using Sybedor.Common;
using Sybedor.Experiments.Physical.Wh;
using Sybedor.LabDevices;
using static Sybedor.LabDevices.Pycnometer.PycnometerTare;

namespace Sybedor.Experiments.Physical.Ps
{
    public sealed class PsParallel : IDeviceHolder<PycnometerData>, IParallel
    {

        public PsParallel()
        {
            DeviceData = new PycnometerData();
        }

        /// <summary>
        /// Back-link to the owning experiment. It is not serialized, so it must be set again after
        /// loading, and without it CalcResult is null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Func<PsExperiment> Experiment { private get; set; }


        #region DeviceData

        [System.Xml.Serialization.XmlElement(ElementName = "PycnometerTareData")]
        public PycnometerData DeviceData { get; set; }

        #endregion

        #region WeightWithSoil

        [System.Xml.Serialization.XmlElement(ElementName = "WeightWithSoil")]
        public double? WeightWithSoil { get; set; }

        #endregion

        /// <summary>
        /// Net soil mass is the gross mass when no tare mass is known and null when the gross does
        /// not exceed the tare. Otherwise it is the difference, e.g. 60 − 40 = 20.
        /// </summary>
        public double? WeightOfSoil => (DeviceData.Weight == null)
            ? WeightWithSoil
            : ((WeightWithSoil <= DeviceData.Weight)
                ? (double?) null
                : (WeightWithSoil - DeviceData.Weight));

        #region WeightWithSoilAndWater

        [System.Xml.Serialization.XmlElement(ElementName = "WeightWithSoilAndWater")]
        public double? WeightWithSoilAndWater { get; set; }

        #endregion

        #region Temperature

        /// <summary>
        ///     Температура воды/раствора в пикнометре (после титрования), С°
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Temperature")]
        public double? Temperature { get; set; }

        #endregion

        // Рассчитанный результат плотности частиц грунта, г/см3
        public double? CalcResult
        {
            get
            {
                if (Temperature == null || WeightWithSoil == null || WeightWithSoilAndWater == null || DeviceData == null)
                {
                    return null;
                }

                // плотность воды(раствора) при температуре, определенной при калибровке
                var waterDensityBaseTemperature = WaterDensityByTemperature.Instance.GetWaterDensity(DeviceData.TarTemperature);
                // плотность воды(раствора) при температуре после титрования
                var waterDensityByTemperature = WaterDensityByTemperature.Instance.GetWaterDensity(Temperature.Value);

                // Each mass reading must exceed the empty pycnometer mass by more than the 1e-7
                // tolerance.
                if (DeviceData.Weight == null || DeviceData.Weight.Value.GreaterEqual(DeviceData.WeightWithWater, 1e-7))
                {
                    return null;
                }

                if (DeviceData.Weight.Value.GreaterEqual(WeightWithSoil.Value, 1e-7))
                {
                    return null;
                }

                if (DeviceData.Weight.Value.GreaterEqual(WeightWithSoilAndWater.Value, 1e-7))
                {
                    return null;
                }
                
                // Water in the pycnometer is rescaled to the test temperature. With equal
                // densities, 130 − 30 gives k = 100 and a water-filled mass of 130.
                var k = waterDensityByTemperature * (DeviceData.WeightWithWater - DeviceData.Weight) / waterDensityBaseTemperature;
                var vCrs_CalcResult = DeviceData.Weight + k;


                if (Experiment == null)
                {
                    return null;
                }
                var e = Experiment();

                if (e == null)
                {
                    return null;
                }

                // Dry soil mass that enters the formula.
                double? densWaterByWhResult;
                if (e.Method == PsMethodType.Dry)
                {
                    // влажность не определялась, плотность воды(раствора) при температуре после титрования (waterDensityByTemperature) 
                    // определяется для воды равно 1,0
                    densWaterByWhResult = (WeightWithSoil - DeviceData.Weight);
                }
                else
                {
                    // влажность определялась из параллельного определения опыта Wh
                    var wh = e.WhExperiment != null ? e.WhExperiment() : null;
                    // Any missing link or moisture value leaves the parallel without a result.
                    if (wh == null || wh.Result == null || wh.Result.Value == null)
                    {
                        return null;
                    }
                    densWaterByWhResult = (WeightWithSoil - DeviceData.Weight) / (1 + wh.Result.Value);
                }
                // The result is ρT·ms / (ms + mass with water − mass with soil and water). With
                // ms=25, water-filled 130 and 145.6 measured, this gives 25/9.4 ≈ 2.66 at ρT=1.
                var i = waterDensityByTemperature * densWaterByWhResult;
                var j = densWaterByWhResult + vCrs_CalcResult - WeightWithSoilAndWater;
                var l = i / j;

                // результат не может быть меньше нуля:
                // в этом случае параллельный результат считается незаполненным
                if (l < 0)
                {
                    return null;
                }
                return l;
            }
        }
    }
}
