using JetBrains.Annotations;

namespace Reports.Models.HoleCatalog
{
    /// <summary>
    /// One report row per water layer of a hole. The hole fields repeat on every row of that hole.
    /// OtmBottom is the mouth level minus the depth, and each Otm level is the mouth level minus
    /// that level's depth.
    /// </summary>
    [UsedByReports]
    sealed class HydroGeologyInfo
    {
        /// <summary>
        /// Номер скважины
        /// </summary>
        public int? HoleNum { get; set; }
        /// <summary>
        /// id строки
        /// </summary>
        public int? RowId { get; set; }
        /// <summary>
        /// Название скважины
        /// </summary>
        public string HoleName { get; set; }
        /// <summary>
        /// Отм устья скв
        /// </summary>
        public double? OtmTop { get; set; }
        /// <summary>
        /// Заложение
        /// </summary>
        public double? OtmBottom { get; set; }
        /// <summary>
        /// Глубина
        /// </summary>
        public double? Depth { get; set; }
        /// <summary>
        /// буровая дата
        /// </summary>
        public string DateHole { get; set; }
        /// <summary>
        ///УГВ глубина
        /// </summary>
        public double? UppvDepth { get; set; }
        /// <summary>
        ///УГВ отм
        /// </summary>
        public double? UppvOtm { get; set; }
        /// <summary>
        ///УПВ глубина
        /// </summary>
        public double? UupvDepth { get; set; }
        /// <summary>
        ///УПВ отм
        /// </summary>
        public double? UupvOtm { get; set; }
        /// <summary>
        /// Дата
        /// </summary>
        public string UupvDate { get; set; }
    }
}
