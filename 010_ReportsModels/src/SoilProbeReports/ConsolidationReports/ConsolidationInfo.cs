using JetBrains.Annotations;

namespace Reports.Models.SoilProbeReports.ConsolidationReports
{
    /// <summary>
    /// Сущность для отчета "Данные обработки стабилограммы".
    /// </summary>
    [UsedByReports]
    internal class ConsolidationInfo
    {
        # region Метод квадратного корня

        /// <summary>
        /// Средняя пористость для t90.
        /// </summary>
        public double? ConsolSqrtTimeEpsilon90 { get; set; }

        /// <summary>
        /// Средняя пористость для t100.
        /// </summary>
        public double? ConsolSqrtTimeEpsilon100 { get; set; }

        /// <summary>
        /// t90.
        /// </summary>
        public double? ConsolSqrtTimeT90 { get; set; }

        /// <summary>
        /// Результат.
        /// </summary>
        public double? ConsolSqrtTimeft { get; set; }

        /// <summary>
        /// Значение высоты кольца, м.
        /// </summary>
        public double? ConsolSqrtTimeh { get; set; }

        /// <summary>
        /// t100.
        /// </summary>
        public double? ConsolSqrtTimet100 { get; set; }

        /// <summary>
        /// t90.
        /// </summary>
        public double? ConsolSqrtTimetime90 { get; set; }

        /// <summary>
        /// Cnu м²/c.
        /// </summary>
        public double? ConsolSqrtTimeCnu { get; set; }

        /// <summary>
        /// Kf м/c.
        /// </summary>
        public double? ConsolSqrtTimeKf { get; set; }

        # endregion

        # region Метод логарифма времени

        /// <summary>
        /// lg T50.
        /// </summary>
        public double? ConsolLgT50 { get; set; }

        /// <summary>
        /// Значение высоты кольца, м.
        /// </summary>
        public double? ConsolLgh { get; set; }

        /// <summary>
        /// t50.
        /// </summary>
        public double? ConsolLgtime50 { get; set; }

        /// <summary>
        /// t100.
        /// </summary>
        public double? ConsolLgt100 { get; set; }

        /// <summary>
        /// D0.
        /// </summary>
        public double? ConsolLgD0 { get; set; }

        /// <summary>
        /// Epsilon 50.
        /// </summary>
        public double? ConsolLgEpsilon50 { get; set; }

        /// <summary>
        /// Epsilon 100.
        /// </summary>
        public double? ConsolLgEpsilon100 { get; set; }

        /// <summary>
        /// Epsilont1.
        /// </summary>
        public double? ConsolLgEpsilont1 { get; set; }

        /// <summary>
        /// Epsilont2.
        /// </summary>
        public double? ConsolLgEpsilont2 { get; set; }

        /// <summary>
        /// Alpha.
        /// </summary>
        public double? ConsolLgAlpha { get; set; }

        /// <summary>
        /// t1.
        /// </summary>
        public double? ConsolLgt1 { get; set; }

        /// <summary>
        /// t2.
        /// </summary>
        public double? ConsolLgt2 { get; set; }

        /// <summary>
        /// CAplha.
        /// </summary>
        public double? ConsolLgCalpha { get; set; }

        /// <summary>
        /// Cnu.
        /// </summary>
        public double? ConsolLgCnu { get; set; }

        # endregion
    }
}
