namespace Reports.Models.ProbePassport
{
    /// <summary>
    /// Модель данных для выборки "SwellDataSet"
    /// </summary>
    public class SwellInfo
    {
        /// <summary>
        /// Название прибора
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// Values of one row of the swelling dataset, shown with its device name.
        /// </summary>
        public double? P { get; set; }

        public double? Eswo { get; set; }

        public double? Wsw { get; set; }
    }
}
