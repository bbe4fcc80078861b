using Sybedor.Experiments.Physical.WBase;
using JetBrains.Annotations;

namespace Reports.Models.SoilProbeReports.DefinitionLogReports
{
    /// <summary>
    /// Сущность для отчета "Журнал определения влажности глины и суглинка методом режущего кольца".
    /// </summary>
    [UsedByReports]
    internal class DefinitionLogWInfo : DefinitionLogMain
    {
        private readonly WParallel _wParallel;

        /// <summary>
        /// The row reads the parallel's values lazily. wParallel must be non-null, but DeviceData
        /// may be null and then yields empty container fields.
        /// </summary>
        public DefinitionLogWInfo(WParallel wParallel) : base()
        {
            _wParallel = wParallel;
        }

        /// <summary>
        /// Название бюкса.
        /// </summary>
        public string BuksaName => _wParallel.DeviceData?.Name;

        /// <summary>
        /// Масса бюкса.
        /// </summary>
        public double? BuksaWeight => _wParallel.DeviceData?.Weight;

        /// <summary>
        /// Масса бюкса с высушенным грунтом.
        /// </summary>
        public double? DryGroundWeight => _wParallel.DryGroundWeight;

        /// <summary>
        /// Масса бюкса с влажным грунтом.
        /// </summary>
        public double? WetGroundWeight => _wParallel.WetGroundWeight;

        /// <summary>
        /// Влажность.
        /// </summary>
        public double? W => _wParallel.CalcResult;

        /// <summary>
        /// Средняя влажность.
        /// </summary>
        public double? MidW { get; set; }
    }
}
