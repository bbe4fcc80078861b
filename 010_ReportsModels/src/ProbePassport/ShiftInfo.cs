using JetBrains.Annotations;

namespace Reports.Models.ProbePassport
{
    /// <summary>
    /// Модель данных для выборки "ShiftDataSet"
    /// </summary>
    [UsedByReports]
    public sealed class ShiftInfo
    {
        /// <summary>
        /// Дата опыта
        /// </summary>
        public string ExecutionDate { get; set; }

        /// <summary>
        /// Values of one row of the shift test; T1 to T3 and Y1 to Y3 hold three parallel values of
        /// the same row.
        /// </summary>
        public double? P { get; set; }

        public double? T1 { get; set; }

        public double? T2 { get; set; }

        public double? T3 { get; set; }

        public double? W { get; set; }

        public double? Y1 { get; set; }

        public double? Y2 { get; set; }

        public double? Y3 { get; set; }

        /// <summary>
        /// Рассчитано для группы
        /// </summary>
        public int GroupId { get; set; }
    }
}
