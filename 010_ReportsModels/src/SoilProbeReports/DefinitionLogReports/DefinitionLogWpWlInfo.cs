using Sybedor.Experiments.Physical.WBase;
using JetBrains.Annotations;

namespace Reports.Models.SoilProbeReports.DefinitionLogReports
{
    /// <summary>
    /// Сущность для отчета "Журнал определения влажности на границе раскатывания и границе текучести грунта".
    /// </summary>
    [UsedByReports]
    internal class DefinitionLogWpWlInfo : DefinitionLogMain
    {
        /// <summary>
        /// Параметры режима раскатывания.
        /// </summary>
        public WParallel WpParallel { get; set; }

        /// <summary>
        /// Параметры текучего режима.
        /// </summary>
        public WParallel WlParallel { get; set; }

        /// <summary>
        /// Число пластичности.
        /// </summary>
        public double? Ip { get; set; }

        /// <summary>
        /// Название бюкса.
        /// </summary>
        public string WpBuksaName => WpParallel?.DeviceData?.Name;

        /// <summary>
        /// Масса бюкса.
        /// </summary>
        public double? WpBuksaWeight => WpParallel?.DeviceData?.Weight;

        /// <summary>
        /// Масса бюкса с высушенным грунтом.
        /// </summary>
        public double? WpDryGroundWeight => WpParallel?.DryGroundWeight;

        /// <summary>
        /// Масса бюкса с влажным грунтом.
        /// </summary>
        public double? WpWetGroundWeight => WpParallel?.WetGroundWeight;

        /// <summary>
        /// Влажность.
        /// </summary>
        public double? Wp => WpParallel?.CalcResult;

        /// <summary>
        /// Средняя влажность.
        /// </summary>
        public double? MidWp { get; set; }

        /// <summary>
        /// Название бюкса.
        /// </summary>
        public string WlBuksaName => WlParallel?.DeviceData?.Name;

        /// <summary>
        /// Масса бюкса.
        /// </summary>
        public double? WlBuksaWeight => WlParallel?.DeviceData?.Weight;

        /// <summary>
        /// Масса бюкса с высушенным грунтом.
        /// </summary>
        public double? WlDryGroundWeight => WlParallel?.DryGroundWeight;

        /// <summary>
        /// Масса бюкса с влажным грунтом.
        /// </summary>
        public double? WlWetGroundWeight => WlParallel?.WetGroundWeight;

        /// <summary>
        /// Влажность.
        /// </summary>
        public double? Wl => WlParallel?.CalcResult;

        /// <summary>
        /// Средняя влажность.
        /// </summary>
        public double? MidWl { get; set; }
    }
}
