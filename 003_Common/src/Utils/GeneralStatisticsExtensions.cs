namespace Common.Utils
{
    public static class GeneralStatisticsExtensions
    {
        /// <summary>
        /// Adds a value that may be missing; a missing one is skipped, as in AddRange.
        /// </summary>
        public static void Add(this GeneralStatistics statistics, double? value)
        {
            if (value.HasValue)
                statistics.Add(value.Value);
        }
    }
}
