using JetBrains.Annotations;

namespace Reports.Models.SoilProbeReports.ConsolidationReports
{
    /// <summary>
    /// Сущность для отчета "Данные обработки стабилограммы".
    /// </summary>
    [UsedByReports]
    internal class ConsolidationTableInfo
    {
        /// <summary>
        /// Средний пористости.
        /// </summary>
        public double? NAverage { get; set; }

        /// <summary>
        /// Величина уплатнения.
        /// </summary>
        public double? Shrinkage { get; set; }

        /// <summary>
        /// Время от приложения нагрузки.
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// Время от приложения нагрузки, мин.
        /// </summary>
        public double TimeM { get; set; }

        /// <summary>
        /// Квадратный корень из времени по касательной.
        /// </summary>
        public double? SqrtTangentX { get; set; }

        /// <summary>
        /// e0.
        /// </summary>
        public double? SqrtTangentY { get; set; }

        /// <summary>
        /// Квадратный корень из времени по касательной t100.
        /// </summary>
        public double? SqrtTangent015X { get; set; }

        /// <summary>
        /// e100.
        /// </summary>
        public double? SqrtTangent015Y { get; set; }

        /// <summary>
        /// Квадратный корень из времени t90.
        /// </summary>
        public double? SqrtIntersectX { get; set; }

        /// <summary>
        /// e90.
        /// </summary>
        public double? SqrtIntersectY { get; set; }

        /// <summary>
        /// D0 Метод Кассагранде.
        /// </summary>
        public double? D0X { get; set; }

        /// <summary>
        /// D0.
        /// </summary>
        public double? D0Y { get; set; }

        /// <summary>
        /// Логарифм времени по касательной.
        /// </summary>
        public double? LogTangentX { get; set; }

        /// <summary>
        /// e0.
        /// </summary>
        public double? LogTangentY { get; set; }

        /// <summary>
        /// Логарифм времени по касательной t100.
        /// </summary>
        public double? LogTangent2X { get; set; }

        /// <summary>
        /// e100.
        /// </summary>
        public double? LogTangent2Y { get; set; }

        /// <summary>
        /// Логарифм времени t50.
        /// </summary>
        public double? LogIntersectX { get; set; }

        /// <summary>
        /// e50.
        /// </summary>
        public double? LogIntersectY { get; set; }
    }
}
