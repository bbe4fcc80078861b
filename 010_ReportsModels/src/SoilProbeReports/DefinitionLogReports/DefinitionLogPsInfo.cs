using Common.Data;
using Sybedor.Common;
using Sybedor.Experiments.Physical.Ps;
using Sybedor.Models;
using JetBrains.Annotations;

namespace Reports.Models.SoilProbeReports.DefinitionLogReports
{
    /// <summary>
    /// Сущность для отчета "Журнал определения плотности грунта пикнометром".
    /// </summary>
    [UsedByReports]
    internal class DefinitionLogPsInfo : DefinitionLogMain
    {
        private readonly PsParallel _psParallel;


        /// <summary>
        /// The row reads every measurement live from the parallel and copies none of them.
        /// psParallel must be non-null, and so must its DeviceData, because the pycnometer
        /// properties dereference it without a check.
        /// </summary>
        public DefinitionLogPsInfo(PsParallel psParallel) : base()
        {
            _psParallel = psParallel;
        }

        /// <summary>
        /// Название пикнометра.
        /// </summary>
        public string PyctometerName => _psParallel.DeviceData.Name;

        /// <summary>
        /// Масса пикнометра с дистиллированной водой.
        /// </summary>
        public double? PyctometerWeightWithWater => _psParallel.DeviceData.WeightWithWater;

        /// <summary>
        /// Температура начала испытаний.
        /// </summary>
        public double? PyctometerTarTemperature => _psParallel.DeviceData.TarTemperature;

        /// <summary>
        /// Масса пустого пикнометра.
        /// </summary>
        public double? PyctometerWeight => _psParallel.DeviceData.Weight;

        /// <summary>
        /// Масса пикнометра с грунтом и дистиллированной водой.
        /// </summary>
        public double? WeightWithSoilAndWater => _psParallel.WeightWithSoilAndWater;

        /// <summary>
        /// Вычисленная масса пикнометра с дистиллированной водой.
        /// </summary>
        public double? PycnometerWeightWithWater => Temperature is null
            ? null
            : WaterDensityByTemperature.Instance.GetWaterDensity(Temperature.Value)
                     * (_psParallel.DeviceData.WeightWithWater - _psParallel.DeviceData.Weight) 
                     / WaterDensityByTemperature.Instance.GetWaterDensity(_psParallel.DeviceData.TarTemperature) 
                     + _psParallel.DeviceData.Weight;

        /// <summary>
        /// Вычисленная масса пикнометра с дистиллированной водой и грунтом.
        /// </summary>
        public double? PycnometerWeightWithWaterAndSoil => PycnometerWeightWithWater + WeightOfSoil;

        /// <summary>
        /// Масса грунта.
        /// </summary>
        public double? WeightOfSoil => _psParallel.WeightOfSoil;

        /// <summary>
        /// Масса пикнометра с грунтом.
        /// </summary>
        public double? WeightWithSoil => _psParallel.WeightWithSoil;

        /// <summary>
        /// Температура при измерении массы.
        /// </summary>
        public double? Temperature => _psParallel.Temperature;

        /// <summary>
        /// Плотность частиц грунта.
        /// </summary>
        public double? Ps => _psParallel.CalcResult;

        /// <summary>
        /// Средняя плотность частиц грунта.
        /// </summary>
        public double? MidPs { get; set; }
    }
}
