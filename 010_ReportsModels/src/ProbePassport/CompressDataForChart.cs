namespace Reports.Models.ProbePassport
{


    /// <summary>
    /// Класс, хранящий данные для отрисовки на графике сжатия
    /// </summary>
    public sealed class CompressDataForChart
    {
        /// <summary>
        /// Внешняя нагрузка (max)
        /// </summary>
        public double? Pmax { get; set; }

        /// <summary>
        /// Nullable, like Pmax.
        /// </summary>
        public double? SigmaMin { get; set; }

        /// <summary>
        /// Nullable, like SigmaMin.
        /// </summary>
        public double? SigmaMax { get; set; }
    }
}
