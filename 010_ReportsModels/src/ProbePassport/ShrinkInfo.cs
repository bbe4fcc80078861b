namespace Reports.Models.ProbePassport
{
    /// <summary>
    /// Модель данных для выборки "ShrinkDataSet"
    /// </summary>
    public sealed class ShrinkInfo
    {
        /// <summary>
        /// Values of one row of the shrinkage dataset.
        /// </summary>
        public double? Wp { get; set; }

        public double? V { get; set; }

        public double? Dh { get; set; }

        public double? Dd { get; set; }

        public double? Dv { get; set; }
    }
}
