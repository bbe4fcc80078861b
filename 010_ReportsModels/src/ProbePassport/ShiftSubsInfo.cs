using JetBrains.Annotations;

namespace Reports.Models.ProbePassport
{
    /// <summary>
    /// Модель данных для выборки "ShiftSubsDataSet"
    /// </summary>
    [UsedByReports]
    public sealed class ShiftSubsInfo
    {
        /// <summary>
        /// Среднее Yi
        /// </summary>
        public double? Pp { get; set; }

        /// <summary>
        /// Вариация (общая) δ(Yi)
        /// </summary>
        public double? Pv { get; set; }

        /// <summary>
        /// Вариация экспериментальная δ(Yi)
        /// </summary>
        public double? Pzv { get; set; }

        /// <summary>
        /// Summary values for T, W and Y follow the P pattern above: a mean, an overall variation
        /// and an experimental variation.
        /// </summary>
        public double? Tp { get; set; }

        public double? Tv { get; set; }

        public double? Tzv { get; set; }

        public double? Wp { get; set; }

        public double? Wv { get; set; }

        public double? Wzv { get; set; }

        public double? Yp { get; set; }

        public double? Yv { get; set; }

        public double? Yzv { get; set; }

        /// <summary>
        /// Рассчитано для группы
        /// </summary>
        public int GroupId { get; set; }
    }
}
